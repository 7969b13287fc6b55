/*
 * Checks the spa scene step by step. Spa enters 4Spa from the main menu. Popped and Tweezed replay
 * the earlier steps so that later tests can begin at the tweezer or mask stage. The static
 * counters SpaObj.pop and SpaObj.Twee are read directly.
 */
using UnityEngine;
using Xunit;

public class SpaTests : GameTest
{
	void Spa(params string[] commands)
	{
		Start("0MainMenu");
		Do("load 4Spa");
		Do(commands);
	}

	/// <summary>
	/// Steams for five seconds, then makes three popper drags 0.4 s apart. The drag at x -0.08 pops
	/// Pimple2, as the test below shows.
	/// </summary>
	void Popped() => Spa("click Steamer", "wait 5", "drag Popper -0.88 -0.2", "wait 0.4", "drag Popper -0.08 -0.2", "wait 0.4", "drag Popper 0.72 -0.2", "wait 1");

	void Tweezed()
	{
		Popped();
		// Each tweezer target needs two drags at the same spot: first at x -1, then at x 1.
		Do("drag Tweezer -1 1.3", "wait 0.4", "drag Tweezer -1 1.3", "wait 0.4", "drag Tweezer 1 1.3", "wait 0.4", "drag Tweezer 1 1.3", "wait 1");
	}

	[Fact]
	public void TrayToolFollowsThePointerFromTheTapAndSlidesBackWhenReleased()
	{
		Spa("click Scrub");
		Assert.False(Enabled("Scrub"));
		// Sets the mouse to the screen point of world (1, 1) and runs a frame, to check that the
		// picked-up tool follows the pointer.
		Input.mousePosition = Camera.main.WorldToScreenPoint(new Vector3(1, 1, 0));
		Host.Frame();
		Near(1f, Pos("Scrub").x);
		Near(1f, Pos("Scrub").y);
		// Releasing slides the tool back to (-5, -3.5) within 0.4 s.
		Do("drag Scrub 0 0", "wait 0.4");
		Near(-5f, Pos("Scrub").x);
		Near(-3.5f, Pos("Scrub").y);
	}

	[Fact]
	public void ScrubShowsTheScrubbedFaceAndOffersTheCucumbers()
	{
		Spa("click Scrub", "click ScrubRight", "wait 0.6");
		Assert.Equal(0f, Find("ScrubRight").transform.localScale.x);
		Assert.False(Find("ScrubMask").activeSelf);
		Assert.Equal(1f, Alpha("FaceScrub"));
		// Compared as ToString text, so float noise below the printed precision doesn't matter.
		Assert.Equal(new Vector3(4.05f, -1.4f, 0).ToString(), Pos("Scrub").ToString());
		Assert.Null(Find("Scrub").GetComponent<SpaDrag>());
		Assert.False(Find("Scrub").GetComponent<BoxCollider>().enabled);
		Assert.True(Enabled("Cu1") && Enabled("Cu2"));
		Assert.NotNull(Find("Cu2").GetComponent<ScaleBtnEffect>());
		Assert.NotEqual(1f, Find("Cu2").transform.localScale.x);
	}

	[Fact]
	public void CucumbersTickThreeSecondsThenBringInTheShower()
	{
		Spa("click ScrubRight", "wait 0.6", "click Cu1", "wait 1");
		// One second into the cucumber wait, the clock is at about scale 0.6. Three seconds later
		// it has shrunk to 0 and the ticking has stopped.
		Near(0.6f, Find("Clock").transform.localScale.x);
		Assert.True(Playing("ClockSound"));
		Do("wait 3");
		Assert.False(Playing("ClockSound"));
		Assert.Equal(0f, Find("Clock").transform.localScale.x);
		Near(-6.14f, Pos("Cu1").x);
		Near(5.9f, Pos("Cu2").x);
		Near(-4f, Pos("CuTable").y);
		Near(2.16f, Pos("Shower1").x);
		Assert.NotNull(Find("Shower1").GetComponent<SpaDrag>());
	}

	[Fact]
	public void SteamRunsFourSecondsThenThePopperComesIn()
	{
		Spa("click Steamer", "wait 1");
		Assert.True(Find("Steam").activeSelf);
		Assert.True(Playing("SteamSound"));
		Assert.False(Enabled("Steamer"));
		Do("wait 4");
		Assert.False(Find("Steam").activeSelf);
		Assert.False(Playing("SteamSound"));
		Near(-5f, Pos("Cleanser").y);
		Near(-5f, Pos("Steamer").y);
		Assert.NotNull(Find("Blink").GetComponent<BlinkEffect>());
		Near(-2.6f, Pos("Popper").y);
		Assert.True(Playing("ParSound"));
		Assert.NotNull(Find("Popper").GetComponent<SpaDrag>());
		Assert.NotNull(Find("Popper").GetComponent<ScaleBtnEffect>());
	}

	[Fact]
	public void PopperPopsEachPimpleAndTheThirdBringsTheTweezer()
	{
		Spa("click Steamer", "wait 5", "drag Popper -0.08 -0.2");
		// One drag pops one pimple: the counter goes to 1, Pimple2 drops below y 0.3 and its
		// collider is turned off.
		Assert.Equal(1, SpaObj.pop);
		Assert.True(Find("PopParticles").GetComponent<ParticleSystem>().isPlaying);
		Assert.True(Pos("Pimple2").y < 0.3f);
		Assert.False(Find("Pimple2").GetComponent<BoxCollider>().enabled);
		Assert.NotNull(Find("Popper").GetComponent<SpaDrag>());
		Do("wait 0.4", "drag Popper -0.88 -0.2", "wait 0.4", "drag Popper 0.72 -0.2", "wait 1");
		// The third pop sends the popper off to x -10.173, brings the tweezer up and swaps in the
		// happy face. The pimples are destroyed 3 s later.
		Assert.Equal(3, SpaObj.pop);
		Near(-10.173f, Pos("Popper").x);
		Near(-2.747f, Pos("Tweezer").y);
		Assert.NotNull(Find("Tweezer").GetComponent<SpaDrag>());
		Assert.True(Find("HappyFace").activeInHierarchy);
		Assert.False(Find("SadFace").activeInHierarchy);
		Do("wait 3");
		Assert.Null(Find("Pimple1"));
	}

	[Fact]
	public void TweezerFadesEachItemAndTheSecondBringsTheMask()
	{
		Popped();
		Do("drag Tweezer -1 1.3");
		float alpha = Alpha("HairStrand");
		// A single drag only part-fades the strand. The second drag hides Hair1 and counts one
		// item.
		Assert.InRange(alpha, 0.01f, 0.99f);
		Do("wait 0.4", "drag Tweezer -1 1.3", "wait 0.4");
		Assert.False(Find("Hair1").activeSelf);
		Assert.Equal(1, SpaObj.Twee);
		Assert.Equal(new Vector3(-1.49f, -2.747f, 0).ToString(), Pos("Tweezer").ToString());
		Do("drag Tweezer 1 1.3", "wait 0.4", "drag Tweezer 1 1.3", "wait 1");
		Assert.Equal(2, SpaObj.Twee);
		Near(-10.173f, Pos("Tweezer").x);
		Assert.NotNull(Find("Mask").GetComponent<SpaDrag>());
		Assert.True(Find("MaskLeftCheek").activeSelf && Find("MaskRightCheek").activeSelf);
	}

	[Fact]
	public void MaskCoversTheFaceThenTheSecondShowerComesIn()
	{
		Tweezed();
		// Tapping the mask's right side covers the face fully within a second and brings in the
		// second shower.
		Do("click MaskRight", "wait 1");
		Assert.Equal(1f, Alpha("Mask_Face"));
		Assert.False(Find("FaceMask").activeSelf);
		Assert.Null(Find("Mask").GetComponent<SpaDrag>());
		Near(-1.5f, Pos("Mask").y);
		Near(2.16f, Pos("Shower2").x);
		Assert.NotNull(Find("Shower2").GetComponent<SpaDrag>());
	}

	[Fact]
	public void ShowerTapRinsesTheDropsAwayAfterTheWait()
	{
		// The drops stay opaque at 1.3 s, are fading at 1.8 s and are fully gone by 3.3 s.
		Spa("click Shower1", "wait 1.3");
		Assert.Equal(1f, Alpha("Drop2"));
		Do("wait 0.5");
		Assert.InRange(Alpha("Drop2"), 0.01f, 0.99f);
		Do("wait 1.5");
		Assert.Equal(0f, Alpha("Drop0"));
		Assert.Equal(0f, Alpha("Drop2"));
	}

	[Fact]
	public void NextGoesToMakeUpWithAnAdAndEscapeBackToSelection()
	{
		Spa("click NextBtn");
		// Trim and the removed \r let the check pass with either line ending.
		Assert.EndsWith("ad: Unity ad shown\nscene 5MakeUp", output.ToString().Trim().Replace("\r", ""));
		Do("load 4Spa", "key Escape");
		Assert.Equal("1Selection", Scene);
	}

	[Fact]
	public void HintsRunTheirLoops()
	{
		// Checks bounds rather than exact values at 1 s, then checks that the jelly scale is back
		// above 0.95 at 2 s.
		Spa("wait 1");
		Assert.True(Pos("HintHand").y < -2f);
		Assert.True(Pos("HintHandRight").x < 2f);
		Assert.True(Find("HintArrow").transform.localScale.x < 1f);
		Assert.True(Find("HintJelly").transform.localScale.x < 1f);
		Assert.True(Find("HintRotate").transform.eulerAngles.z > 0f);
		Do("wait 1");
		Assert.True(Find("HintJelly").transform.localScale.x > 0.95f);
	}
}
