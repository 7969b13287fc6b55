// Stand-in for the 2D Toolkit plug-in: buttons that send a message when tapped, a sprite animator
// that reports when its clip has played, a clipped sprite and the sprite collection type.
using System;
using UnityEngine;

public class tk2dButton : MonoBehaviour
{
	public GameObject targetObject;
	public string messageName = "";
	public object argument;

	// The host sends the tap's OnMouseUp only while the button is enabled.
	void OnMouseUp()
	{
		if (!targetObject || messageName == "") return;
		if (argument == null) targetObject.SendMessage(messageName);
		else targetObject.SendMessage(messageName, argument);
	}
}

public class tk2dSpriteAnimationClip
{
	public float length = 1f;
}

public class tk2dSpriteAnimator : MonoBehaviour
{
	public tk2dSpriteAnimationClip DefaultClip = new tk2dSpriteAnimationClip();
	public Action<tk2dSpriteAnimator, tk2dSpriteAnimationClip> AnimationCompleted;
	float endTime = -1f;

	public void Play() => endTime = Time.time + DefaultClip.length;

	void Update()
	{
		if (endTime < 0f || Time.time < endTime) return;
		endTime = -1f;
		AnimationCompleted?.Invoke(this, DefaultClip);
	}
}

public class tk2dClippedSprite : MonoBehaviour
{
	public Rect ClipRect = new Rect(0, 0, 1, 1);
}

public class tk2dSpriteCollectionData : MonoBehaviour { }
