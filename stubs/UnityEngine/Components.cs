// Stand-in for the Unity engine's built-in components and assets (camera, textures, sprites,
// renderers, audio, particles, physics, UI). No renderer: a camera fills its target with its
// background colour; textures are real pixels, encoded and decoded through StbImage*Sharp.
using System;
using System.Collections.Generic;
using System.IO;
using StbImageSharp;
using StbImageWriteSharp;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float orthographicSize = 5f;
		public float aspect = 1.5f;
		public Color backgroundColor = new Color(0.19f, 0.3f, 0.47f);
		public RenderTexture targetTexture;

		/// <summary>
		/// Camera.main here returns the first active Camera of any tag, whereas Unity's returns the
		/// first enabled camera tagged MainCamera.
		/// </summary>
		public static Camera main => FindObjectOfType<Camera>();

		public void Render()
		{
			if (targetTexture != null) targetTexture.color = backgroundColor;
		}

		float PixelsPerUnit => Screen.height / (2f * orthographicSize);

		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			return new Vector3((p.x - c.x) * PixelsPerUnit + Screen.width / 2f, (p.y - c.y) * PixelsPerUnit + Screen.height / 2f, p.z - c.z);
		}

		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			return new Vector3((p.x - Screen.width / 2f) / PixelsPerUnit + c.x, (p.y - Screen.height / 2f) / PixelsPerUnit + c.y, p.z + c.z);
		}
	}

	public class Texture : Object
	{
		public int width, height;
	}

	public class RenderTexture : Texture
	{
		public static RenderTexture active;
		internal Color color;
		public RenderTexture(int width, int height, int depth) { this.width = width; this.height = height; }
	}

	public class Texture2D : Texture
	{
		int channels;
		byte[] pixels;

		public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, false) { }
		public Texture2D(int width, int height, TextureFormat format, bool mipChain)
		{
			this.width = width;
			this.height = height;
			channels = (int)format;
			pixels = new byte[width * height * channels];
		}

		// As in the engine, a JPG loads as RGB24 and a PNG as RGBA32, whatever the texture held.
		public bool LoadImage(byte[] data)
		{
			bool jpg = data.Length > 1 && data[0] == 0xFF && data[1] == 0xD8;
			ImageResult img = ImageResult.FromMemory(data, jpg ? StbImageSharp.ColorComponents.RedGreenBlue : StbImageSharp.ColorComponents.RedGreenBlueAlpha);
			width = img.Width;
			height = img.Height;
			channels = jpg ? 3 : 4;
			pixels = img.Data;
			return true;
		}

		// Reads from RenderTexture.active, which holds the colour its camera rendered.
		public void ReadPixels(Rect source, int destX, int destY)
		{
			Color c = RenderTexture.active.color;
			byte[] px = { (byte)(c.r * 255), (byte)(c.g * 255), (byte)(c.b * 255), (byte)(c.a * 255) };
			for (int y = 0; y < (int)source.height && destY + y < height; y++)
				for (int x = 0; x < (int)source.width && destX + x < width; x++)
					Array.Copy(px, 0, pixels, ((destY + y) * width + destX + x) * channels, channels);
		}

		public byte[] GetRawTextureData() => (byte[])pixels.Clone();

		public byte[] EncodeToPNG() => Encode((w, s) => w.WritePng(pixels, width, height, Components, s));
		public byte[] EncodeToJPG() => Encode((w, s) => w.WriteJpg(pixels, width, height, Components, s, 75));

		StbImageWriteSharp.ColorComponents Components =>
			channels == 3 ? StbImageWriteSharp.ColorComponents.RedGreenBlue : StbImageWriteSharp.ColorComponents.RedGreenBlueAlpha;

		static byte[] Encode(Action<ImageWriter, Stream> write)
		{
			var stream = new MemoryStream();
			write(new ImageWriter(), stream);
			return stream.ToArray();
		}
	}

	public class Sprite : Object
	{
		public Rect rect { get; private set; }
		/// <summary>
		/// Only the rect is kept; the texture, pivot and pixelsPerUnit are ignored, unlike a Unity
		/// sprite, which holds them.
		/// </summary>
		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit) => new Sprite { rect = rect };
	}

	public class Material : Object
	{
		readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();
		public Vector2 GetTextureOffset(string propertyName) => offsets.TryGetValue(propertyName, out Vector2 v) ? v : new Vector2(0, 0);
		public void SetTextureOffset(string propertyName, Vector2 offset) => offsets[propertyName] = offset;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public int sortingOrder;
		public string sortingLayerName = "Default";
		public Material sharedMaterial = new Material();
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = Color.white;
	}

	public class AudioClip : Object
	{
		public float length = 1f;
	}

	// Sound is not played; the source keeps playing for its clip's length, for ever when looped.
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		float endTime = -1f;

		public bool isPlaying => endTime == float.MaxValue || Time.time < endTime;

		public void Play()
		{
			if (clip != null) endTime = loop ? float.MaxValue : Time.time + clip.length;
		}

		public void Stop() => endTime = -1f;

		public void PlayOneShot(AudioClip oneShot)
		{
			if (oneShot != null && endTime != float.MaxValue) endTime = Math.Max(endTime, Time.time + oneShot.length);
		}
	}

	// No particles are drawn; a system plays for `duration` seconds after Play unless it loops.
	public class ParticleSystem : Component
	{
		public float duration = 1f;
		public bool loop;
		float endTime = -1f;

		public bool isPlaying => endTime == float.MaxValue || Time.time < endTime;
		/// <summary>
		/// Play here starts only this system, whereas Unity's Play starts child systems too by
		/// default.
		/// </summary>
		public void Play() => endTime = loop ? float.MaxValue : Time.time + duration;

		public void Stop(bool withChildren = true)
		{
			endTime = -1f;
			if (withChildren) foreach (ParticleSystem p in Children()) p.Stop(true);
		}

		public bool IsAlive(bool withChildren = true)
		{
			if (isPlaying) return true;
			if (withChildren) foreach (ParticleSystem p in Children()) if (p.IsAlive(true)) return true;
			return false;
		}

		IEnumerable<ParticleSystem> Children()
		{
			foreach (Transform t in transform.Children)
				if (t.GetComponent<ParticleSystem>() is ParticleSystem p) yield return p;
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Collider
	{
		public Vector3 size = Vector3.one;
	}

	public class Rigidbody : Component
	{
		public bool useGravity = true;
		internal float fallSpeed;
	}
}

namespace UnityEngine.UI
{
	public class Image : Behaviour
	{
		public Sprite sprite;
		public Color color = Color.white;
	}

	public class Button : Behaviour
	{
		public ButtonClickedEvent onClick { get; } = new ButtonClickedEvent();

		public class ButtonClickedEvent
		{
			event Action listeners;
			public void AddListener(Action call) => listeners += call;
			public void Invoke() => listeners?.Invoke();
		}
	}
}
