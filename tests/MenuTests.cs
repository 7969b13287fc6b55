/*
 * Checks the main menu, loading scene, selection and album, and the ad and store calls. Each test
 * starts from a fresh scene and drives it with typed commands. Ads, store pages, quitting and
 * scene loads are observed only as lines in the captured output. Tests that count ads first set
 * GameManager.Instance.Addnmbr to 0, so the alternation starts from a known point.
 */
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void IntroScalesTheTitleInTurnThenBringsInTheMenu()
	{
		Start("0MainMenu");
		// At 0.6 s Kids is full size, Fun is still growing and Studio hasn't started, so the title
		// words scale in one after another.
		Do("wait 0.6");
		Near(1f, Find("Kids").transform.localScale.x);
		Assert.True(Find("Fun").transform.localScale.x < 1f);
		Assert.Equal(0f, Find("Studio").transform.localScale.x);
		Do("wait 7");
		Near(1f, Find("Studio").transform.localScale.x);
		Near(0f, Pos("MainMenu").y);
		Near(0.88f, Find("Logo").transform.localPosition.y);
		Near(-1.28f, Find("Play").transform.localPosition.y);
	}

	[Fact]
	public void MusicIsKeptAcrossReloadsAndOnlyStartedWhenSilent()
	{
		Start("0MainMenu");
		GameObject music = Find("BgSound");
		Assert.True(Playing("BgSound"));
		// Reloading the menu keeps the very same music object. After the music is stopped, a
		// reload starts it again.
		Do("load 0MainMenu", "wait 0.1");
		Assert.Same(music, Find("BgSound"));
		Assert.Same(music, BgSoundController.Instance.gameObject);
		Assert.True(Playing("BgSound"));
		music.GetComponent<AudioSource>().Stop();
		Do("load 0MainMenu", "wait 0.1");
		Assert.True(Playing("BgSound"));
	}

	[Fact]
	public void PlayFillsTheLoadingBarThenShowsTheSelectionWithAlternatingAds()
	{
		Start("0MainMenu");
		GameManager.Instance.Addnmbr = 0;
		Do("click Play", "wait 1");
		// At 1 s the loading bar's clip width is about 0.4, give or take 0.05.
		Near(0.4f, Find("Fill").GetComponent<tk2dClippedSprite>().ClipRect.width, 0.05f);
		Do("wait 1.6");
		Assert.Contains("scene 1Selection", output.ToString());
		Assert.Contains("ad: AdMob interstitial shown", output.ToString());
		Assert.DoesNotContain("ad: Unity ad shown", output.ToString());
		// Escape from the selection goes through loading again. That second load shows the other
		// ad type and brings the counter to 2.
		Do("key Escape", "wait 2.7");
		Assert.Equal(2, GameManager.Instance.Addnmbr);
		Assert.Contains("ad: Unity ad shown", output.ToString());
	}

	[Fact]
	public void PrivacyPanelLocksTheMenuUntilOk()
	{
		Start("0MainMenu");
		Do("click PrivacyBtn");
		Assert.True(Find("PrivacyCanvas").activeSelf);
		Assert.False(Enabled("Play") || Enabled("RateUs") || Enabled("PrivacyBtn"));
		Assert.False(Find("PrivacyBtn").GetComponent<SpriteRenderer>().enabled);
		Do("click Ok");
		Assert.False(Find("PrivacyCanvas").activeSelf);
		Assert.True(Enabled("Play") && Enabled("RateUs") && Enabled("PrivacyBtn"));
		Assert.True(Find("PrivacyBtn").GetComponent<SpriteRenderer>().enabled);
	}

	[Fact]
	public void EscapeOpensTheExitDialogNoClosesItYesQuits()
	{
		Start("0MainMenu");
		// The dialog slides in to x 0 and back out to 10 when closed, and Play is disabled while
		// it is open.
		Do("key Escape", "wait 0.5");
		Near(0f, Pos("ExitDialog").x);
		Assert.True(GameManager.Instance.b_ExitDialogEnable);
		Assert.False(Enabled("Play"));
		Do("click No", "wait 0.5");
		Near(10f, Pos("ExitDialog").x);
		Assert.False(GameManager.Instance.b_ExitDialogEnable);
		Assert.True(Enabled("Play"));
		Do("click Yes");
		Assert.True(Host.quit);
		Assert.Contains("quit", output.ToString());
	}

	[Fact]
	public void SelectionLoadsEachModeWithAdsAlternatingUnityAndChartboost()
	{
		Start("0MainMenu");
		GameManager.Instance.Addnmbr = 0;
		string[] scenes = { "4Spa", "5MakeUp", "6DressUp" };
		string[] modes = { "Spa", "MakeUp", "DressUp" };
		for (int i = 0; i < 3; i++)
		{
			Do("load 1Selection", "click " + modes[i]);
			Assert.Contains("scene " + scenes[i], output.ToString());
		}
		Assert.Equal(3, GameManager.Instance.Addnmbr);
		// Splitting on the ad line gives one more part than there are matches, so two shows give
		// three parts.
		Assert.Equal(2, output.ToString().Split("ad: Chartboost interstitial shown").Length - 1);
		Assert.Contains("ad: Unity ad shown", output.ToString());
		Do("load 1Selection", "key Escape");
		Assert.Equal("LoadingScene", Scene);
	}

	[Fact]
	public void AlbumShowsSavedPicturesAndOpensTheChosenMode()
	{
		// A 30 by 20 PNG is written into slot 2's file before the scene starts. The album shows it
		// at full red, while the empty slot 0 has no sprite and 0.5 red.
		Directory.CreateDirectory(data + "/screenshots");
		var picture = new Texture2D(30, 20);
		File.WriteAllBytes(data + "/screenshots/Image2.png", picture.EncodeToPNG());
		Start("1Selection");
		Image shown = Find("Image2").GetComponent<Image>(), empty = Find("Image0").GetComponent<Image>();
		Assert.Equal((30f, 20f), (shown.sprite.rect.width, shown.sprite.rect.height));
		Assert.Equal(1f, shown.color.r);
		Assert.Null(empty.sprite);
		Assert.Equal(0.5f, empty.color.r);
		Do("click Image2", "click PicSpa");
		// Choosing PicSpa records the slot name and sets Pic_Val to 1.
		Assert.Equal("Image2", GameManager.Instance.PicName);
		Assert.Equal(1, GameManager.Instance.Pic_Val);
		Assert.Contains("scene 4Spa", output.ToString());
		Do("load 1Selection", "click PicMakeUp");
		Assert.Contains("scene 5MakeUp", output.ToString());
		Do("load 1Selection", "click Home");
		Assert.Equal("0MainMenu", Scene);
	}

	[Fact]
	public void RateUsAndMoreGamesOpenTheStorePages()
	{
		Start("0MainMenu");
		Do("click RateUs");
		Assert.Contains("open market://details?id=com.example.kidsspa", output.ToString());
		TsAdsManager.LoadMoreFun();
		Assert.Contains("open market://search?q=pub:BrameFen", output.ToString());
	}

	[Fact]
	public void AdsAreSetUpOncePerRunAndShownThroughTheServices()
	{
		// Clearing FirstTimeFlag makes the ad setup run on this start.
		TsAdsManager.FirstTimeFlag = false;
		Start("0MainMenu");
		Assert.Contains("ad: AdMob banner sample-banner-id loaded at Bottom (child-directed)", output.ToString());
		Assert.Contains("ad: AdMob interstitial sample-interstitial-id loaded (child-directed)", output.ToString());
		Assert.Contains("ad: Unity Ads initialised with 1234567", output.ToString());
		Assert.Contains("ad: Chartboost interstitial cached at Default", output.ToString());
		Do("load 0MainMenu", "wait 0.1");
		// After a reload, the banner load line still appears exactly once.
		Assert.Single(output.ToString().Split('\n'), l => l.StartsWith("ad: AdMob banner sample"));
		TsAdsManager.HideAdmob();
		TsAdsManager.VisibleAdmob();
		TsAdsManager.ShowChartboost();
		Assert.Contains("ad: AdMob banner hidden\nad: AdMob banner shown\nad: Chartboost interstitial shown", output.ToString().Replace("\r", ""));
	}
}
