using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System.IO;

/// <summary>
/// Shows up to five saved screenshots from the persistent data folder, one per Image slot, named
/// Image0.png to Image4.png.
/// </summary>
public class AlbumObj : MonoBehaviour {
	public Image Image0;
	public Image Image1;
	public Image Image2;
	public Image Image3;
	public Image Image4;
	private Image last_screenshot_save;	
	
	
	/// <summary>
	/// A missing file leaves its slot with the sprite and colour set in the scene; only found files
	/// turn their slot white.
	/// </summary>
	void Awake () {
		string imagesPath = Application.persistentDataPath + "/screenshots/" + "Image0.png";
		LoadImage0Sprite (imagesPath);
		imagesPath = Application.persistentDataPath + "/screenshots/" + "Image1.png";
		LoadImage1Sprite (imagesPath);
		imagesPath = Application.persistentDataPath + "/screenshots/" + "Image2.png";
		LoadImage2Sprite (imagesPath);
		imagesPath = Application.persistentDataPath + "/screenshots/" + "Image3.png";
		LoadImage3Sprite (imagesPath);
		imagesPath = Application.persistentDataPath + "/screenshots/" + "Image4.png";
		LoadImage4Sprite (imagesPath);

		}

	private Image LoadImage0Sprite(string path){
		
		// if no path given
		if (string.IsNullOrEmpty (path))
			return null;
		
		// check if path exist
		if (File.Exists (path)) {
			
			// Read in the image file as byte array
			byte[] imageBytes = File.ReadAllBytes (path);
			
			// Create new texture with default width/height
			Texture2D imageTexture = new Texture2D (1, 1);
			
			// Load the iamge into the texture (size is set automatically)
			imageTexture.LoadImage (imageBytes);
			
			// check if texture is not null
			if (imageTexture != null) {
				
				// Pivot is the bottom-left corner at 100 pixels per unit, so a 300x200 screenshot
				// becomes a 3x2 unit sprite.
				Image0.sprite = Sprite.Create (imageTexture, new Rect (0.0f, 0.0f, imageTexture.width, imageTexture.height), new Vector2 (0, 0), 100.0f);
				Image0.color = Color.white;
				
				
				return Image0;
			}
		}
		
		return null;
	}
	
	

	private Image LoadImage1Sprite(string path){
		
		// if no path given
		if (string.IsNullOrEmpty (path))
			return null;
		
		// check if path exist
		if (File.Exists (path)) {
			
			// Read in the image file as byte array
			byte[] imageBytes = File.ReadAllBytes (path);
			
			// Create new texture with default width/height
			Texture2D imageTexture = new Texture2D (1, 1);
			
			// Load the iamge into the texture (size is set automatically)
			imageTexture.LoadImage (imageBytes);
			
			// check if texture is not null
			if (imageTexture != null) {
				
				// Same loading rule as slot 0, writing into Image1.
				Image1.sprite = Sprite.Create (imageTexture, new Rect (0.0f, 0.0f, imageTexture.width, imageTexture.height), new Vector2 (0, 0.0f), 100.0f);
				Image1.color = Color.white;
				return Image1;
			}
		}
		
		return null;
		
		
	}

	private Image LoadImage2Sprite(string path){
		
		// if no path given
		if (string.IsNullOrEmpty (path))
			return null;
		
		// check if path exist
		if (File.Exists (path)) {
			
			// Read in the image file as byte array
			byte[] imageBytes = File.ReadAllBytes (path);
			
			// Create new texture with default width/height
			Texture2D imageTexture = new Texture2D (1, 1);
			
			// Load the iamge into the texture (size is set automatically)
			imageTexture.LoadImage (imageBytes);
			
			// check if texture is not null
			if (imageTexture != null) {
				
				// Same loading rule as slot 0, writing into Image2.
				Image2.sprite = Sprite.Create (imageTexture, new Rect (0.0f, 0.0f, imageTexture.width, imageTexture.height), new Vector2 (0, 0.0f), 100.0f);
				Image2.color = Color.white;
				return Image2;
			}
		}
		
		return null;
		
		
	}

	private Image LoadImage3Sprite(string path){
		
		// if no path given
		if (string.IsNullOrEmpty (path))
			return null;
		
		// check if path exist
		if (File.Exists (path)) {
			
			// Read in the image file as byte array
			byte[] imageBytes = File.ReadAllBytes (path);
			
			// Create new texture with default width/height
			Texture2D imageTexture = new Texture2D (1, 1);
			
			// Load the iamge into the texture (size is set automatically)
			imageTexture.LoadImage (imageBytes);
			
			// check if texture is not null
			if (imageTexture != null) {
				
				// Same loading rule as slot 0, writing into Image3.
				Image3.sprite = Sprite.Create (imageTexture, new Rect (0.0f, 0.0f, imageTexture.width, imageTexture.height), new Vector2 (0, 0.0f), 100.0f);
				Image3.color = Color.white;
				return Image3;
			}
		}
		
		return null;
		
		
	}

	private Image LoadImage4Sprite(string path){
		
		// if no path given
		if (string.IsNullOrEmpty (path))
			return null;
		
		// check if path exist
		if (File.Exists (path)) {
			
			// Read in the image file as byte array
			byte[] imageBytes = File.ReadAllBytes (path);
			
			// Create new texture with default width/height
			Texture2D imageTexture = new Texture2D (1, 1);
			
			// Load the iamge into the texture (size is set automatically)
			imageTexture.LoadImage (imageBytes);
			
			// check if texture is not null
			if (imageTexture != null) {
				
				// Same loading rule as slot 0, writing into Image4.
				Image4.sprite = Sprite.Create (imageTexture, new Rect (0.0f, 0.0f, imageTexture.width, imageTexture.height), new Vector2 (0, 0.0f), 100.0f);
				Image4.color = Color.white;
				return Image4;
			}
		}
		
		return null;
		
		
	}

	// Use this for initialization

	void Start () {
		// Fixed 3:2 aspect; 1.5 is width divided by height.
		Camera.main.aspect = 1.5f;
		// Clears any earlier picture choice so a stale name is not carried into the next scene.
		GameManager.Instance.PicName = string.Empty;
		// Removes the character kept alive across scenes by DontDestroyOnLoad so a new round does
		// not stack a second copy.
		if(GameObject.Find ("Characters")){
				Destroy (GameObject.Find ("Characters"));
		}
	
	}
	
	// Update is called once per frame
	void Update () {
		// Reapplied every frame so the album stays in landscape.
		Screen.orientation = ScreenOrientation.LandscapeRight;
	}
	
	public void ClickImage(string picname){
		GameManager.Instance.PicName = picname;
	}
	/// <summary>
	/// Stores the choice before loading so the next scene can read it; 1 goes to the spa scene, any
	/// other value to make-up.
	/// </summary>
	public void PicNmbr(int val){
		GameManager.Instance.Pic_Val = val;
		
		if(val==1){
			Application.LoadLevel("4Spa");
		}
		else
			Application.LoadLevel("5MakeUp");
	}
	
	public void HomeClick(){
		Application.LoadLevel (0);
	}

	//RateIt
	public void OnRateUs()
	{
		TsAdsManager.RateUs ();
	}
}
