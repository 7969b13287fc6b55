/*
 * Checks the make-up, dress-up and photo scenes. Most tests enter 5MakeUp through the main menu
 * with MakeUp, then chain Next presses to reach 6DressUp and 6DressUpPhoto, so each later test
 * replays the earlier steps. Assertions read positions, alphas, active flags and components, plus
 * captured output lines for ads and scene loads. Screenshot tests wait with WaitForFile for a
 * printed message before reading the written file.
 */
using System.IO;
using System.Linq;
using System.Threading;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MakeUpTests : GameTest
{
	void MakeUp(params string[] commands)
	{
		Start("0MainMenu");
		Do("load 5MakeUp");
		Do(commands);
	}

	/// <summary>
	/// Order matters: index 0 is Lens and index 4 is Lips, matching the expected arrays below.
	/// </summary>
	static bool[] TableButtons() => new[] { "Lens", "BlushOn", "Mascara", "Liner", "Lips", "Kit" }.Select(n => Enabled("Table" + n)).ToArray();

	void WaitForFile(string path)
	{
		// Polls up to 200 times at 25 ms, which is about five seconds. On timeout it returns
		// quietly, and the file read that follows is what fails.
		for (int i = 0; i < 200 && !output.ToString().Contains("Wrote screenshot " + path); i++) Thread.Sleep(25);
	}

	[Fact]
	public void TableItemOpensItsGridAndLocksOnlyItsOwnButton()
	{
		// Choosing Lips disables only its own button and slides its grid in to about x -410.1.
		// Choosing Lens then re-enables Lips and sends the Lips grid back out to -588.
		MakeUp("click TableLips", "wait 0.4");
		Assert.Equal(new[] { true, true, true, true, false, true }, TableButtons());
		Near(-410.1f, Pos("LipsGrid").x);
		Do("click TableLens", "wait 0.4");
		Assert.Equal(new[] { false, true, true, true, true, true }, TableButtons());
		Near(-410.1f, Pos("LensGrid").x);
		Near(-588f, Pos("LipsGrid").x);
	}

	[Fact]
	public void LensShowsAtOnceWhileOtherItemsLockTheTableAndReadyTheirBrush()
	{
		// A lens item applies at once: only EyeLens2 becomes active, and all six table buttons
		// stay enabled.
		MakeUp("click TableLens", "click LensItem2");
		Assert.Equal(new[] { false, true, false }, new[] { 1, 2, 3 }.Select(k => Find("EyeLens" + k).activeSelf).ToArray());
		Assert.All(TableButtons(), Assert.True);
		Assert.True(Find("FinalParticles0").GetComponent<ParticleSystem>().isPlaying);
		Assert.True(Playing("ParSound"));
		// A mascara item instead locks every table button and shows its overlay at alpha 0. The
		// brush gets MakeupDrag only after the 0.4 s wait, once the grid has slid out.
		Do("click TableMascara", "wait 0.4", "click MascaraItem3");
		Assert.All(TableButtons(), Assert.False);
		Assert.True(Playing("PPSound"));
		Assert.True(Find("Mascara3").activeSelf && !Find("Mascara1").activeSelf);
		Assert.Equal(0f, Alpha("Mascara3"));
		Assert.Equal(103f, Find("MascaraBrush").GetComponent<SpriteRenderer>().sprite.rect.width);
		Assert.Null(Find("MascaraBrush").GetComponent<MakeupDrag>());
		Do("wait 0.4");
		Near(-588f, Pos("MascaraGrid").x);
		Assert.NotNull(Find("MascaraBrush").GetComponent<MakeupDrag>());
		Assert.NotNull(Find("MascaraBrush").GetComponent<ScaleBtnEffect>());
	}

	[Fact]
	public void RubbingFadesTheOverlayInThenTheBrushReturnsAndTheNextItemCanBeChosen()
	{
		// One stroke leaves BlushOn2 part-faded, between 0.3 and 0.99. A second stroke makes it
		// opaque, strips the brush's drag components, returns the brush to (-4, -3.5) and frees
		// the table.
		MakeUp("click TableBlushOn", "click BlushOnItem2", "wait 0.5", "drag BlushBrush 0 1");
		Assert.InRange(Alpha("BlushOn2"), 0.3f, 0.99f);
		Do("wait 0.5");
		Near(-3.5f, Pos("BlushBrush").y);
		Do("drag BlushBrush 0 1", "wait 0.5");
		Assert.Equal(1f, Alpha("BlushOn2"));
		Assert.Null(Find("BlushBrush").GetComponent<MakeupDrag>());
		Assert.Null(Find("BlushBrush").GetComponent<ScaleBtnEffect>());
		Near(-4f, Pos("BlushBrush").x);
		Near(-3.5f, Pos("BlushBrush").y);
		Assert.True(Playing("ParSound"));
		Assert.All(TableButtons(), Assert.True);
		// Kit also takes two strokes, and it brings both Kit1 and OpenKit1 to full alpha.
		Do("click TableKit", "click KitItem1", "wait 0.5", "drag KitBrush 0 1", "drag KitBrush 0 1", "wait 0.5");
		Assert.Equal(1f, Alpha("Kit1"));
		Assert.Equal(1f, Alpha("OpenKit1"));
		Assert.Null(Find("KitBrush").GetComponent<MakeupDrag>());
	}

	[Fact]
	public void MakeUpNextKeepsTheFaceForDressUpAndEscapeGoesBack()
	{
		// In 6DressUp, Body1 keeps its renderer off and is parented under MakeFace, showing that
		// the made-up face was carried across the load.
		MakeUp("click NextBtn");
		Assert.Contains("ad: Chartboost interstitial shown", output.ToString());
		Assert.Equal("6DressUp", Scene);
		Assert.False(Find("Body1").GetComponent<SpriteRenderer>().enabled);
		Assert.Equal("MakeFace", Find("Body1").transform.parent.gameObject.name);
		Do("load 5MakeUp", "key Escape");
		Assert.Equal("1Selection", Scene);
	}

	[Fact]
	public void DressUpPlacesTheFaceAndNextKeepsTheCharacterForThePhoto()
	{
		MakeUp("click NextBtn", "wait 0.1");
		Assert.False(Find("Bandii").activeSelf || Find("Hairii").activeSelf);
		Transform face = Find("MakeFace").transform;
		Assert.Equal("Characters", face.parent.gameObject.name);
		// Vectors are compared as ToString text, so float noise below the printed precision
		// doesn't fail the test.
		Assert.Equal(new Vector3(-2.695f, 1.821f, 0).ToString(), face.position.ToString());
		Assert.Equal(0.2f, face.localScale.x);
		Do("click NextBtn", "wait 0.1");
		Assert.Equal("6DressUpPhoto", Scene);
		// Assert.Same checks that the very same Transform survived the load into 6DressUpPhoto.
		Assert.Same(face, Find("MakeFace").transform);
		Do("load 6DressUp", "key Escape");
		Assert.Equal("1Selection", Scene);
	}

	[Fact]
	public void PhotoPosesAndTheCameraFlashBeforeLoading()
	{
		MakeUp("click NextBtn", "click NextBtn", "wait 0.1");
		Assert.Equal(new Vector3(0.01f, 1.28f, 0).ToString(), Pos("Characters").ToString());
		Assert.Equal(0.2f, Find("Characters").transform.localScale.x);
		Do("click PoseBtn3");
		Assert.Equal(new[] { false, false, true }, new[] { 1, 2, 3 }.Select(k => Find("Pose" + k).activeSelf).ToArray());
		Assert.False(Find("FinalParticlesCam0").GetComponent<ParticleSystem>().isPlaying);
		// Any one of particle systems 1 to 3 playing is enough, while system 0 must stay stopped.
		Assert.Contains(new[] { 1, 2, 3 }, k => Find("FinalParticlesCam" + k).GetComponent<ParticleSystem>().isPlaying);
		Assert.True(Playing("ParSound"));
		Do("click CamBtn");
		Assert.True(Playing("CamSound"));
		Assert.False(Find("CanvasBtns").activeSelf || Find("PoseBtn1").activeSelf);
		Assert.Equal(120f, Find("SimpleLights").GetComponent<SpriteRenderer>().sprite.rect.width);
		// The flash is on 0.55 s after the camera press and off by 0.75 s. The loading scene
		// follows only after another second.
		Do("wait 0.55");
		Assert.True(Find("FlashLight").activeSelf);
		Do("wait 0.2");
		Assert.False(Find("FlashLight").activeSelf);
		Assert.DoesNotContain("scene LoadingScene", output.ToString());
		Do("wait 1");
		Assert.Equal("LoadingScene", Scene);
	}

	[Fact]
	public void PictureTakenAfterTheRoundShowsInTheAlbum()
	{
		Start("0MainMenu");
		// Resetting the ad counter makes the ad shown after the round predictable.
		GameManager.Instance.Addnmbr = 0;
		// Image3 then PicSpa choose the album slot and start the spa. The Next presses then walk
		// the round forward to the camera.
		Do("load 1Selection", "click Image3", "click PicSpa", "click NextBtn", "click NextBtn", "click NextBtn", "click NextBtn", "click CamBtn");
		string path = data + "/screenshots/Image3.png";
		WaitForFile(path);
		var saved = new Texture2D(1, 1);
		saved.LoadImage(File.ReadAllBytes(path));
		Assert.Equal((600, 400), (saved.width, saved.height));
		// An object with Unity's default name exists right after the shot and must be gone by 1.3
		// s.
		Assert.NotNull(Find("New Game Object"));
		Do("wait 1.3");
		Assert.Null(Find("New Game Object"));
		Do("wait 3.5");
		Assert.Contains("scene LoadingScene\nad: AdMob interstitial shown\nscene 1Selection", output.ToString().Replace("\r", ""));
		Assert.Null(Find("Characters"));
		Image slot = Find("Image3").GetComponent<Image>();
		// The slot now shows the 600 by 400 picture at full red, unlike the 0.5 red of an empty
		// slot.
		Assert.Equal((600f, 400f, 1f), (slot.sprite.rect.width, slot.sprite.rect.height, slot.color.r));
	}

	[Fact]
	public void OtherFormatsWriteAsTheRecorderSays()
	{
		MakeUp("click NextBtn", "click NextBtn", "wait 0.1");
		GameManager.Instance.PicName = "shot";
		SpaScreenRecorder recorder = Find("CamBtn").GetComponent<SpaScreenRecorder>();
		recorder.format = SpaScreenRecorder.Format.PPM;
		recorder.takeScreenShot();
		WaitForFile(data + "/screenshots/shot.ppm");
		byte[] ppm = File.ReadAllBytes(data + "/screenshots/shot.ppm");
		// The PPM header "P6\n600 400\n255\n" is 15 bytes, so the file is 15 + 600*400*3 = 720015
		// bytes. RAW is the 720000 pixel bytes alone.
		Assert.StartsWith("P6\n600 400\n255\n", System.Text.Encoding.ASCII.GetString(ppm, 0, 15));
		Assert.Equal(15 + 600 * 400 * 3, ppm.Length);
		recorder.format = SpaScreenRecorder.Format.RAW;
		recorder.takeScreenShot();
		WaitForFile(data + "/screenshots/shot.raw");
		Assert.Equal(600 * 400 * 3, new FileInfo(data + "/screenshots/shot.raw").Length);
		recorder.format = SpaScreenRecorder.Format.JPG;
		recorder.takeScreenShot();
		WaitForFile(data + "/screenshots/shot.jpg");
		// JPEG files start with the FF D8 start-of-image marker.
		Assert.Equal(new byte[] { 0xFF, 0xD8 }, File.ReadAllBytes(data + "/screenshots/shot.jpg")[..2]);
	}
}
