// The host's part of the scenes: builds each scene's objects in build order, with the names the
// game's scripts look up. Art is blank: sprites are made in code from empty textures.
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Each builder makes its scene's objects from scratch, and scripts find several of them by exact
/// name. MakeupDrag looks up FinalParticles, ParSound and TableItems with GameObject.Find and
/// matches FaceCol by name, and CleaningDrag matches Bin, so renaming an object here breaks those
/// lookups.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Program.Main calls this before Host.Start, and every scene name used with Host.Start or
	/// Application.LoadLevel must be one of the names added here.
	/// </summary>
	public static void Register()
	{
		// Clearing first means a second call replaces the entries instead of adding each scene
		// twice.
		Host.scenes.Clear();
		Host.scenes.Add(("0MainMenu", MainMenu));
		Host.scenes.Add(("1Selection", Selection));
		Host.scenes.Add(("LoadingScene", Loading));
		Host.scenes.Add(("3Cleaning", Cleaning));
		Host.scenes.Add(("4Spa", Spa));
		Host.scenes.Add(("5MakeUp", MakeUp));
		Host.scenes.Add(("6DressUp", DressUp));
		Host.scenes.Add(("6DressUpPhoto", DressUpPhoto));
	}

	// Plays an animation event's function once the scene has started.
	class AnimationEvent : MonoBehaviour
	{
		/// <summary>
		/// Name of the method sent with SendMessage to every MonoBehaviour on this GameObject; if
		/// none declares it, the engine logs that the message has no receiver.
		/// </summary>
		public string function;
		/// <summary>
		/// MainMenu puts this on the camera beside mainmenu and Logo, so StartLogo reaches
		/// whichever of those declares it.
		/// </summary>
		void Start() => gameObject.SendMessage(function);
	}

	/// <summary>
	/// The parent is tested with Unity's bool conversion, so a null or destroyed parent leaves the
	/// object at the root. localPosition is set after parenting, so x and y are relative to the
	/// parent.
	/// </summary>
	static GameObject Obj(string name, float x = 0, float y = 0, GameObject parent = null, bool active = true)
	{
		var g = new GameObject(name);
		if (parent) g.transform.parent = parent.transform;
		g.transform.localPosition = new Vector3(x, y, 0);
		// Deactivating comes last, so an inactive object is still parented and placed.
		// GameObject.Find skips it until it or its parents become active.
		g.SetActive(active);
		return g;
	}

	/// <summary>
	/// Makes a sprite from an empty texture with its pivot at the centre and 100 pixels per unit.
	/// With the default 100 by 100 size, it spans one unit each way.
	/// </summary>
	static Sprite Blank(int width = 100, int height = 100) =>
		Sprite.Create(new Texture2D(width, height), new Rect(0, 0, width, height), new Vector2(0.5f, 0.5f), 100f);

	/// <summary>
	/// Adds a SpriteRenderer with a blank sprite, tinted white with the given alpha. An alpha of 0
	/// makes an overlay that starts unseen, and MakeupDrag raises it toward 1 while a brush is
	/// rubbed.
	/// </summary>
	static GameObject Art(string name, float x = 0, float y = 0, GameObject parent = null, bool active = true, float alpha = 1f)
	{
		GameObject g = Obj(name, x, y, parent, active);
		SpriteRenderer sr = g.AddComponent<SpriteRenderer>();
		sr.sprite = Blank();
		sr.color = new Color(1, 1, 1, alpha);
		return g;
	}

	/// <summary>
	/// Returns the same GameObject so calls can be nested, as in Collide(Button(Art(...))). With
	/// enabled false the tk2dButton starts switched off, as Cu1 and Cu2 do in Spa.
	/// </summary>
	static GameObject Button(GameObject g, GameObject target, string message, object argument = null, bool enabled = true)
	{
		tk2dButton b = g.AddComponent<tk2dButton>();
		b.targetObject = target;
		b.messageName = message;
		b.argument = argument;
		b.enabled = enabled;
		return g;
	}

	/// <summary>
	/// Always placed at local (0, 0) under the parent; callers that need another place move it
	/// afterwards, as Selection does for the album slots.
	/// </summary>
	static GameObject UiButton(string name, GameObject parent, Action click)
	{
		GameObject g = Obj(name, 0, 0, parent);
		g.AddComponent<Image>();
		g.AddComponent<UnityEngine.UI.Button>().onClick.AddListener(click);
		return g;
	}

	/// <summary>
	/// The box is size by size in x and y and one unit deep.
	/// </summary>
	static GameObject Collide(GameObject g, float size)
	{
		g.AddComponent<BoxCollider>().size = new Vector3(size, size, 1);
		return g;
	}

	/// <summary>
	/// Each sound gets its own object, named like its clip, so scripts can find it by name, as
	/// MakeupDrag does with ParSound.
	/// </summary>
	static AudioSource Sound(string name, GameObject parent = null, bool loop = false)
	{
		AudioSource a = Obj(name, 0, 0, parent).AddComponent<AudioSource>();
		a.clip = new AudioClip { name = name };
		a.loop = loop;
		return a;
	}

	/// <summary>
	/// Child systems are built first and named after the parent plus an index: FinalParticles with
	/// children 3 gives FinalParticles0, FinalParticles1 and FinalParticles2. MakeupDrag plays
	/// GetChild(0) of FinalParticles, so that object needs at least one child.
	/// </summary>
	static ParticleSystem Particles(string name, GameObject parent = null, int children = 0, bool active = true)
	{
		GameObject g = Obj(name, 0, 0, parent, active);
		g.AddComponent<Renderer>();
		for (int i = 0; i < children; i++) Particles(name + i, g);
		return g.AddComponent<ParticleSystem>();
	}

	/// <summary>
	/// Every scene builds exactly one camera, and it is the first object the builder creates.
	/// </summary>
	static GameObject Camera(float x = 0, float y = 0)
	{
		GameObject g = Obj("Camera", x, y);
		g.AddComponent<UnityEngine.Camera>();
		return g;
	}

	static void MainMenu()
	{
		GameObject cam = Camera();
		mainmenu menu = cam.AddComponent<mainmenu>();
		cam.AddComponent<Logo>();
		// Together with the component below, this sends StartLogo to the camera once the scene has
		// started.
		cam.AddComponent<AnimationEvent>().function = "StartLogo";
		Sound("BgSound", null, true).gameObject.AddComponent<BgSoundController>();
		TsAdsManager ads = Obj("Ads").AddComponent<TsAdsManager>();
		ads.PSBannerID = "sample-banner-id";
		ads.PSInterstitialID = "sample-interstitial-id";
		ads.PSUnityID = "1234567";
		ads.GooglePackage = "com.example.kidsspa";
		ads.BannerPosition = AMPosition.Bottom;
		ads.GameAccount = AccountName.BrameFen;
		ads.GameGenre = GameType.Game2D;
		GameObject mainMenu = Obj("MainMenu", 0, 10);
		Art("Logo", 0, 6, mainMenu);
		Button(Art("Play", 0, -6, mainMenu), cam, "OnPlay");
		Button(Art("RateUs", 5, -3, mainMenu), cam, "OnRateUs");
		Button(Art("PrivacyBtn", -5, -3, mainMenu), cam, "PrivacyClick");
		// The canvas starts inactive, so its Ok child cannot be found by name until the canvas is
		// switched on.
		menu.PrivacyCanvas = Obj("PrivacyCanvas", 0, 0, null, false);
		UiButton("Ok", menu.PrivacyCanvas, menu.OkClick);
		// Zero x and y scale make the three words start with no visible size.
		foreach (string word in new[] { "Kids", "Fun", "Studio" }) Art(word).transform.localScale = new Vector3(0, 0, 1);
		Art("HatAnim", 0, 2).AddComponent<tk2dSpriteAnimator>();
		// Yes and No are children of the dialog, and their buttons target the dialog object
		// itself, which carries ExitDialog.
		GameObject dialog = Art("ExitDialog", 10, 0);
		dialog.AddComponent<ExitDialog>();
		Button(Art("Yes", -1, -1, dialog), dialog, "BtnYes");
		Button(Art("No", 1, -1, dialog), dialog, "BtnNo");
	}

	static void Selection()
	{
		GameObject cam = Camera();
		cam.AddComponent<SelectionObj>();
		AlbumObj album = cam.AddComponent<AlbumObj>();
		string[] modes = { "Spa", "MakeUp", "DressUp" };
		// The argument numbers the modes from 1: Spa is 1, MakeUp 2 and DressUp 3, placed at x =
		// -3, 0 and 3.
		for (int i = 0; i < 3; i++) Button(Art(modes[i], -3 + 3 * i, 2), cam, "Click_On", i + 1);
		Image[] slots = new Image[5];
		for (int i = 0; i < 5; i++)
		{
			// A fresh variable on each pass gives each lambda its own name. Capturing i would
			// share one loop variable, and every slot would see its last value.
			string picture = "Image" + i;
			slots[i] = UiButton(picture, null, () => album.ClickImage(picture)).GetComponent<Image>();
			slots[i].transform.localPosition = new Vector3(-4 + 2 * i, -1, 0);
			// Slots start tinted a middle grey.
			slots[i].color = new Color(0.5f, 0.5f, 0.5f, 1f);
		}
		(album.Image0, album.Image1, album.Image2, album.Image3, album.Image4) = (slots[0], slots[1], slots[2], slots[3], slots[4]);
		// The album choices are numbered 1 for Spa and 2 for MakeUp.
		Button(Art("PicSpa", -2, -3), cam, "PicNmbr", 1);
		Button(Art("PicMakeUp", 2, -3), cam, "PicNmbr", 2);
		Button(Art("Home", -6, 4), cam, "HomeClick");
		Button(Art("Rate", 6, 4), cam, "OnRateUs");
	}

	static void Loading()
	{
		GameObject cam = Camera();
		loadingSceen loading = cam.AddComponent<loadingSceen>();
		Art("LogoL", 0, 1);
		loading.fill = Art("Fill", 0, -2);
		// The clip rectangle starts with zero width and full height.
		loading.fill.AddComponent<tk2dClippedSprite>().ClipRect = new Rect(0, 0, 0, 1);
	}

	static void Cleaning()
	{
		GameObject cam = Camera();
		GameObject root = Obj("CleaningObj");
		CleaningObj cleaning = root.AddComponent<CleaningObj>();
		cleaning.MyCamera = cam;
		// Twelve litter items start inactive at (8, 4). CleaningDrag counts a cleaned spot for
		// every fourth item binned and sets next once Clean reaches 3, so 12 items are exactly
		// enough: 12 / 4 = 3.
		cleaning.Drag = new GameObject[12];
		for (int i = 0; i < 12; i++) cleaning.Drag[i] = Collide(Art("Litter" + (i + 1), 8, 4, null, false), 0.5f);
		string[] spots = { "Slide", "SeeSaw", "CandyShop" };
		// Each spot sends its own message to the root: Slide_Click, SeeSaw_Click or
		// CandyShop_Click.
		for (int i = 0; i < 3; i++) Button(Art(spots[i], -4 + 4 * i, 3), root, spots[i] + "_Click");
		GameObject indicators = Obj("Indicators");
		for (int i = 0; i < 4; i++) Art("Indicator" + i, -6 + 4 * i, 4, indicators);
		// CleaningDrag tests the collider's object name against "Bin", so this name must stay as
		// it is.
		Collide(Art("Bin", -5, -3.5f), 1f);
		Button(Art("NextBtn", 9, -2.23f), root, "OnNextBtn");
		Particles("FinalParticles", null, 3);
		Sound("ParSound");
		GameObject tasks = Obj("TaskSounds");
		for (int i = 0; i < 4; i++) Sound("Task" + i, tasks);

		Art("Tyre", -6, -1).AddComponent<TyreRotate>();
		GameObject barrel = Art("Barrel", 6, -4);
		// The barrel's button targets the barrel itself, which also carries barrelBlast.
		Button(barrel, barrel, "BarrelClick").AddComponent<barrelBlast>();
		// The blast starts inactive as a child of the barrel.
		Art("Blast", 0, 0, barrel, false);
		Collide(Art("Crank", -6, 1.5f), 1f).AddComponent<DragRotation>();
		Sound("WallSound", null, true);
		SoundManager sounds = Obj("SoundManager").AddComponent<SoundManager>();
		sounds.ManagerAudio = sounds.gameObject.AddComponent<AudioSource>();
		sounds.CraneSound = new AudioClip { name = "CraneSound" };
		sounds.idletruck = new AudioClip { name = "idletruck" };
		Art("Background", 0, 0).AddComponent<bgScrollling>().speed = 0.5f;
		Particles("collision");
		Particles("partical1");
		Obj("Spinner", -6, -3).AddComponent<CFX_AutoRotate>().rotation = new Vector3(0, 0, 90);
		// The orbit centre is a new empty object at the origin.
		Obj("Orbiter", 2, 0, null).AddComponent<CFX_Demo_RotateCamera>().rotationCenter = Obj("OrbitCentre").transform;
		ParticleSystem looped = Particles("LoopedEffect");
		// loop is set before Play, so the effect counts as playing until it is stopped.
		looped.loop = true;
		looped.gameObject.AddComponent<CFX_Demo_Translate>();
		looped.gameObject.AddComponent<CFX_AutoStopLoopedEffect>();
		looped.Play();
		foreach (string name in new[] { "Shuriken", "ShurikenKept" })
		{
			ParticleSystem burst = Particles(name, null, 1);
			// Only ShurikenKept gets OnlyDeactivate; Shuriken keeps the default.
			burst.gameObject.AddComponent<CFX_AutoDestructShuriken>().OnlyDeactivate = name == "ShurikenKept";
			burst.Play();
		}
	}

	static void Spa()
	{
		GameObject cam = Camera();
		cam.AddComponent<SpaObj>();
		GameObject tray = Obj("ToDrag");
		// The tray tools send Obj_Click with 1 for Scrub and 2 for Cleanser.
		Collide(Button(Art("Scrub", -5, -3.5f, tray), cam, "Obj_Click", 1), 0.6f);
		Collide(Button(Art("Cleanser", -3, -3.5f, tray), cam, "Obj_Click", 2), 0.6f);
		Button(Art("ScrubRight", 4, 3), cam, "Scrub_Click");
		Art("ScrubMask");
		Art("FaceScrub", 0, 0, null, true, 0f);
		// Both cucumber buttons start disabled.
		Button(Art("Cu1", -1, 1), cam, "Cuc_work", null, false);
		Button(Art("Cu2", 1, 1), cam, "Cuc_work", null, false);
		Art("Clock", 4, 0).transform.localScale = new Vector3(0, 0, 1);
		Sound("ClockSound", null, true);
		Art("CuTable", 0, -2.5f);
		// The two showers stand at the same spot and send the same message.
		Collide(Button(Art("Shower1", 9, 0.17f), cam, "BubblesFalse"), 0.6f);
		Collide(Button(Art("Shower2", 9, 0.17f), cam, "BubblesFalse"), 0.6f);
		GameObject steamer = Button(Art("Steamer", 0.19f, -3.5f), cam, "Steam_work");
		// ScaleBtnEffect pulses the steamer between its scale and 1.1 times that scale until
		// iTween.Stop ends it.
		steamer.AddComponent<ScaleBtnEffect>();
		Art("Steam", 0, 1, steamer, false);
		Sound("SteamSound", null, true);
		GameObject popper = Art("Popper", -0.08f, -7);
		// The popper's collider sits half a unit above it as a child, so it moves with the popper;
		// PopParticles hang under it.
		GameObject colPop = Collide(Obj("ColPop", 0, 0.5f, popper), 0.3f);
		Particles("PopParticles", colPop);
		for (int i = 0; i < 3; i++)
		{
			GameObject pimple = Collide(Art("Pimple" + (i + 1), -0.8f + 0.8f * i, 0.3f), 0.3f);
			// Each pimple gets a Rigidbody with gravity turned off.
			pimple.AddComponent<Rigidbody>().useGravity = false;
			pimple.AddComponent<PimpleRemov>();
		}
		GameObject tweezer = Art("Tweezer", -1.49f, -7);
		Collide(Obj("TweCol", 0, 0.5f, tweezer), 0.3f);
		for (int i = 0; i < 2; i++)
		{
			// Each hair is an empty object holding the collider and TweezerCol, with its sprite in
			// a HairStrand child.
			GameObject hair = Collide(Obj("Hair" + (i + 1), -1 + 2 * i, 1.8f), 0.4f);
			Art("HairStrand", 0, 0, hair);
			hair.AddComponent<TweezerCol>();
		}
		Particles("TwePart");
		Collide(Art("Mask", 5, -3.5f), 0.6f);
		Button(Art("MaskRight", 4, 2), cam, "Mask_Click");
		GameObject faceMask = Obj("FaceMask");
		Art("MaskLeftCheek", -0.5f, 0, faceMask, false);
		Art("MaskRightCheek", 0.5f, 0, faceMask, false);
		Art("Mask_Face", 0, 0, null, true, 0f);
		GameObject drops = Obj("Drops");
		for (int i = 0; i < 3; i++) Art("Drop" + i, -1 + i, 0.5f, drops);
		Art("Blink", 0, 0.8f);
		// Happy starts active but its HappyFace child is inactive, while Sad and SadFace start
		// active.
		Art("HappyFace", 0, 0, Obj("Happy"), false);
		Art("SadFace", 0, 0, Obj("Sad"));
		Particles("FinalParticles", null, 3);
		Sound("ParSound");
		Button(Art("NextBtn", 6, -4), cam, "OnNextBtn");
		Art("HintHand", -2, -2).AddComponent<HandMove>();
		Art("HintHandRight", 2, -2).AddComponent<HandRight>();
		Art("HintArrow", 3, 3.5f).AddComponent<ArrowEffect>();
		Art("HintJelly", -3, 3.5f).AddComponent<jelly_effect2>();
		Art("HintRotate", 0, 4).AddComponent<rotateObj>();
	}

	/// <summary>
	/// The widths 101, 102 and 103 give the three sprites different rects.
	/// </summary>
	static Sprite[] Blanks() => new[] { Blank(101), Blank(102), Blank(103) };

	static void MakeUp()
	{
		GameObject cam = Camera();
		MakeupObj makeup = cam.AddComponent<MakeupObj>();
		GridControl grids = cam.AddComponent<GridControl>();
		GameObject characters = Obj("Characters");
		Art("Body1", 0, 0, characters);
		Collide(Obj("FaceCol", 0, 1, characters), 2f);
		// Builds three inactive, fully transparent overlays named name1 to name3. MakeupDrag
		// indexes these arrays with MakeupObj.WorkObj, which must therefore stay between 0 and 2.
		GameObject[] Overlays(string name)
		{
			var overlays = new GameObject[3];
			for (int i = 0; i < 3; i++) overlays[i] = Art(name + (i + 1), 0, 1, characters, false, 0f);
			return overlays;
		}
		makeup.EyeLens = Overlays("EyeLens");
		makeup.FaceBlushOns = Overlays("BlushOn");
		makeup.FaceMascaras = Overlays("Mascara");
		makeup.FaceLiners = Overlays("Liner");
		makeup.FaceLips = Overlays("Lips");
		makeup.FaceKits = Overlays("Kit");
		makeup.FaceOpenKits = Overlays("OpenKit");
		(makeup.EyeLinerS, makeup.MascaraS, makeup.KitsS, makeup.LipstickS) = (Blanks(), Blanks(), Blanks(), Blanks());
		GameObject table = Obj("TableItems");
		GameObject canvas = Obj("CanvasGrid");
		var clicks = new (string name, Action<int> click)[] { ("Lens", makeup.LensClick), ("BlushOn", makeup.BlushOnsClick),
			("Mascara", makeup.MascarasClick), ("Liner", makeup.LinerClick), ("Lips", makeup.LipsClick), ("Kit", makeup.KitsClick) };
		// MakeupObj and GridControl share one array, so a grid stored through either is seen by
		// both.
		makeup.Grids = grids.Grids = new GameObject[clicks.Length];
		for (int i = 0; i < clicks.Length; i++)
		{
			// Table buttons send TableITemsClick with 1 to 6, stacked from y = 3 down to -2.
			Button(Art("Table" + clicks[i].name, -6, 3 - i, table), cam, "TableITemsClick", i + 1);
			GameObject grid = makeup.Grids[i] = Obj(clicks[i].name + "Grid", -588, 0, canvas);
			for (int k = 1; k <= 3; k++)
			{
				// Copies made on each pass fix the item number and method per lambda: LensItem2
				// calls makeup.LensClick(2).
				int item = k;
				Action<int> click = clicks[i].click;
				UiButton(clicks[i].name + "Item" + k, grid, () => click(item));
			}
		}
		string[] brushes = { "BlushBrush", "MascaraBrush", "LinerBrush", "Lipstick", "KitBrush" };
		// The names must match MakeupDrag's switch. KitBrush falls to its default case, which
		// fades in both the kit and the open kit.
		for (int i = 0; i < brushes.Length; i++) Collide(Art(brushes[i], -4 + 2 * i, -3.5f), 0.5f);
		Sound("PPSound");
		Sound("ParSound");
		Particles("FinalParticles", null, 3);
		Button(Art("NextBtn", 6, -4), cam, "OnNextBtn");
	}

	static void DressUp()
	{
		GameObject cam = Camera();
		cam.AddComponent<DressUpObj>();
		Art("Bandii", -1, 2);
		Art("Hairii", 1, 2);
		Art("Body", 0, 0, Obj("Characters"));
		Art("BodyBags", 4, -2);
		Button(Art("NextBtn", 6, -4), cam, "OnNextBtn");
	}

	static void DressUpPhoto()
	{
		GameObject cam = Camera();
		SpaPhoto photo = cam.AddComponent<SpaPhoto>();
		photo.Poses = new GameObject[3];
		photo.PosesBtn = new GameObject[3];
		GameObject poses = Obj("Poses");
		for (int i = 0; i < 3; i++)
		{
			// Only Pose1 starts active.
			Art("Pose" + (i + 1), 0, 0, poses, i == 0);
			// Pose buttons send Pose_Click with 1 to 3.
			photo.PosesBtn[i] = Button(Art("PoseBtn" + (i + 1), 6, 2 - i), cam, "Pose_Click", i + 1);
		}
		photo.FlashLight = Art("FlashLight", 0, 0, null, false);
		photo.CanvasBtns = Obj("CanvasBtns");
		(photo.LightOff, photo.LightOn) = (Blank(), Blank(120, 120));
		Art("SimpleLights", 0, 4).GetComponent<SpriteRenderer>().sprite = photo.LightOff;
		Particles("FinalParticlesCam", null, 4);
		Sound("ParSound");
		Sound("CamSound");
		GameObject camButton = UiButton("CamBtn", photo.CanvasBtns, photo.Cam_Click);
		SpaScreenRecorder recorder = camButton.AddComponent<SpaScreenRecorder>();
		recorder.format = SpaScreenRecorder.Format.PNG;
		(recorder.captureWidth, recorder.captureHeight) = (600, 400);
	}
}
