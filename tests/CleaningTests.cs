/*
 * xUnit tests that start the 3Cleaning scene through the GameTest helpers, run command strings in
 * order and then check positions, activity, counters and playing state. One test follows the whole
 * litter flow from the slide to the NextBtn that leads to 1Selection. The others check the crank's
 * drag rotation, SoundManager's one-shots and loop, the barrel blast, particle effects and motion
 * components.
 */
using UnityEngine;
using Xunit;

public class CleaningTests : GameTest
{
	void Cleaning(params string[] commands)
	{
		Start("3Cleaning");
		Do(commands);
	}

	/// <summary>
	/// Clicks a spot, then drags the four litter items numbered from first to (-5, -3.5), waiting
	/// two seconds before each: Spot("SeeSaw", 5) handles Litter5 to Litter8.
	/// </summary>
	void Spot(string spot, int first)
	{
		Do("click " + spot, "wait 1");
		for (int item = first; item < first + 4; item++) Do("wait 2", "drag Litter" + item + " -5 -3.5");
	}

	[Fact]
	public void LitterComesInOneByOneAndThreeCleanSpotsFinishTheScene()
	{
		Cleaning("click Slide");
		Assert.False(Enabled("Slide"));
		Assert.False(Find("Indicator1").activeSelf);
		Do("wait 1.6");
		Near(1.7f, Camera.main.orthographicSize);
		Near(1.24f, Pos("Camera").x);
		Assert.True(Find("Litter1").activeSelf);
		Assert.False(Find("Litter2").activeSelf);
		Do("wait 1.5");
		Assert.Equal(new Vector3(3.48f, -1.01f, 0).ToString(), Pos("Litter1").ToString());
		Assert.NotNull(Find("Litter1").GetComponent<selectEffect>());
		// A drag to (0, 0) must leave Litter1 at its spot and add nothing to the bin count; the
		// drop at (-5, -3.5) below is the one that counts it.
		Do("drag Litter1 0 0", "wait 0.4");
		Assert.Equal(new Vector3(3.48f, -1.01f, 0).ToString(), Pos("Litter1").ToString());
		Assert.Equal(0, CleaningObj.binCount);
		Do("drag Litter1 -5 -3.5");
		Assert.False(Find("Litter1").activeSelf);
		Assert.Equal(1, CleaningObj.binCount);
		Assert.True(Find("Litter2").activeSelf);
		for (int item = 2; item <= 4; item++) Do("wait 2", "drag Litter" + item + " -5 -3.5");
		Assert.Equal((4, 1), (CleaningObj.binCount, CleaningObj.Clean));
		Assert.False(Find("Litter5").activeSelf);
		Spot("SeeSaw", 5);
		Spot("CandyShop", 9);
		// Four litters from the slide and four from each of SeeSaw and CandyShop make 12, over
		// three cleaned spots.
		Assert.Equal((12, 3), (CleaningObj.binCount, CleaningObj.Clean));
		Assert.False(CleaningObj.next);
		Assert.Contains(new[] { 0, 1, 2, 3 }, i => Playing("Task" + i));
		Do("wait 3");
		Assert.Equal(new Vector3(3.44f, -2.23f, 0).ToString(), Pos("NextBtn").ToString());
		Do("click NextBtn");
		Assert.Equal("1Selection", Scene);
	}

	[Fact]
	public void CrankTurnsOnlyForwardAndReportsItsDrag()
	{
		Cleaning();
		DragRotation crank = Find("Crank").GetComponent<DragRotation>();
		string events = "";
		crank.ActionDownEvent += () => events += "down ";
		// Repeated move events add "move " only once in a row, so a drag's many moves show as one
		// word in the expected string.
		crank.ActionMoveEvent += () => events += events.EndsWith("move ") ? "" : "move ";
		crank.ActionUpEvent += () => events += "up";
		Find("WallSound").GetComponent<AudioSource>().Play();
		Cursor.visible = false;
		// DragRotation.count is static, so the test takes it before each drag and compares with
		// that rather than with zero.
		int count = DragRotation.count;
		Do("drag Crank -7 2.5");
		Near(135f, Find("Crank").transform.eulerAngles.z);
		Assert.True(DragRotation.count > count);
		Assert.Equal("down move up", events);
		Assert.True(Cursor.visible);
		Assert.False(Playing("WallSound"));
		count = DragRotation.count;
		// A drag the other way must change neither the angle nor the count.
		Do("drag Crank -5 0.5");
		Near(135f, Find("Crank").transform.eulerAngles.z);
		Assert.Equal(count, DragRotation.count);
	}

	[Fact]
	public void SoundManagerPlaysOneShotsAndALoopItCanStop()
	{
		Cleaning();
		SoundManager sounds = SoundManager.instance;
		sounds.PlaySound(sounds.CraneSound);
		Assert.True(sounds.ManagerAudio.isPlaying);
		Assert.Null(sounds.ManagerAudio.clip);
		sounds.PlayLoop(sounds.idletruck);
		Assert.Same(sounds.idletruck, sounds.ManagerAudio.clip);
		// StopLoop is handed CraneSound, not the looping idletruck, yet the loop must stop and the
		// clip be cleared.
		sounds.StopLoop(sounds.CraneSound);
		Assert.False(sounds.ManagerAudio.isPlaying);
		Assert.Null(sounds.ManagerAudio.clip);
	}

	[Fact]
	public void BarrelBlastsForTwoSecondsThenComesBack()
	{
		Cleaning("click Barrel");
		Assert.True(Find("Blast").activeSelf);
		Assert.False(Enabled("Barrel") || Find("Barrel").GetComponent<SpriteRenderer>().enabled);
		Do("wait 2.3");
		Assert.False(Find("Blast").activeSelf);
		Assert.True(Enabled("Barrel") && Find("Barrel").GetComponent<SpriteRenderer>().enabled);
	}

	[Fact]
	public void LoopedEffectStopsAfterEachEnableAndShurikensGoOnceDead()
	{
		Cleaning("wait 0.5");
		Assert.NotNull(Find("Shuriken"));
		Assert.True(Find("ShurikenKept").activeSelf);
		Do("wait 1.5");
		Assert.True(Find("LoopedEffect").GetComponent<ParticleSystem>().isPlaying);
		Assert.Null(Find("Shuriken"));
		Assert.False(Find("ShurikenKept").activeSelf);
		Do("wait 0.6");
		Assert.False(Find("LoopedEffect").GetComponent<ParticleSystem>().isPlaying);
		Assert.False(Find("LoopedEffect").GetComponent<CFX_Demo_Translate>().enabled);
		ParticleSystem looped = Find("LoopedEffect").GetComponent<ParticleSystem>();
		looped.gameObject.SetActive(false);
		looped.gameObject.SetActive(true);
		looped.Play();
		// Checked at 2.4 and 2.6 seconds after Play, the effect must stop between the two.
		Do("wait 2.4");
		Assert.True(looped.isPlaying);
		Do("wait 0.2");
		Assert.False(looped.isPlaying);
	}

	[Fact]
	public void MotionComponentsTurnScrollAndOrbit()
	{
		Cleaning();
		float tyre = Find("Tyre").transform.eulerAngles.z, spinner = Find("Spinner").transform.eulerAngles.z;
		Assert.Equal(50, Find("collision").GetComponent<Renderer>().sortingOrder);
		Assert.True(Find("partical1").GetComponent<ParticleSystem>().isPlaying);
		Do("wait 0.3");
		// A turn of about -30 degrees in 0.3 seconds is roughly -100 degrees per second for Tyre
		// and +100 for Spinner, within 4 degrees.
		Near(-30f, Mathf.DeltaAngle(tyre, Find("Tyre").transform.eulerAngles.z), 4f);
		Near(30f, Mathf.DeltaAngle(spinner, Find("Spinner").transform.eulerAngles.z), 4f);
		Material material = Find("Background").GetComponent<Renderer>().sharedMaterial;
		// Host.Start does not reset Time.time, so the expected offset comes from the running time:
		// at 2.4 seconds it is 1.2 wrapped to 0.2.
		Near(Mathf.Repeat(Time.time * 0.5f, 1), material.GetTextureOffset("_MainTex").x);
		Vector3 orbit = Pos("Orbiter");
		Near(2f, orbit.magnitude);
		Do("wait 0.3");
		Assert.NotEqual(orbit.x, Pos("Orbiter").x);
		Near(2f, Pos("Orbiter").magnitude);
		CFX_Demo_RotateCamera.rotating = false;
		orbit = Pos("Orbiter");
		Do("wait 0.3");
		CFX_Demo_RotateCamera.rotating = true;
		Assert.Equal(orbit.ToString(), Pos("Orbiter").ToString());
		Find("Background").SetActive(false);
		Assert.Equal(0f, material.GetTextureOffset("_MainTex").x);
	}
}
