/*
 * Checks the story scripts by stepping frames of chosen lengths and reading the recorded level
 * name and which objects show at each point; the times given below are sums of those frame
 * lengths.
 */
using UnityEngine;
using Xunit;

public class StoryTests : SceneTest
{
	[Fact]
	public void LoadingScreenLoadsItsLevelOnce ()
	{
		loading screen = Put<loading> ();
		screen.time = 3f;
		Player.Frame (2f);
		Assert.Equal ("", Application.loadedLevelName);
		// With time set to 3, the level loads between 2 and 3.5 s; a later load done by hand is
		// not replaced in the next 5 s.
		Player.Frame (1.5f);
		Assert.Equal ("titanic", Application.loadedLevelName);
		Application.LoadLevel ("next");
		Player.Frame (5f);
		Assert.Equal ("next", Application.loadedLevelName);
	}

	static Date Dates ()
	{
		Date d = Wire<Date> ();
		d.timetext.active = d.datetext.active = d.year.active = false;
		return d;
	}

	[Fact]
	public void DatesShowAndMoveOnToTheIceberg ()
	{
		// Loaded first so that loadedLevelName reads dates; the test outside that scene expects
		// nothing to load in 9 s.
		Application.LoadLevel ("dates");
		Date d = Dates ();
		// The texts must show by 2.5, 4.5 and 6.5 s, and Iceberghit must load between 6.5 and 8.5
		// s.
		Player.Frame (2.5f);
		Assert.True (d.timetext.active);
		Assert.False (d.datetext.active);
		Player.Frame (2f);
		Assert.True (d.datetext.active);
		Assert.False (d.year.active);
		Player.Frame (2f);
		Assert.True (d.year.active);
		Assert.Equal ("dates", Application.loadedLevelName);
		Player.Frame (2f);
		Assert.Equal ("Iceberghit", Application.loadedLevelName);
	}

	[Fact]
	public void DatesStayOutsideTheDatesScene ()
	{
		Dates ();
		Player.Frame (9f);
		Assert.Equal ("", Application.loadedLevelName);
	}

	[Fact]
	public void IcebergHitShakesTheShipAndLoadsSinkF ()
	{
		iceberg ice = Wire<iceberg> ();
		ice.sur.active = ice.p.active = ice.bell.active = ice.campos2.active = ice.shakeobject.active = ice.cam1.active = false;
		// p starts at x -400, and the test steps it toward the origin: at -300 the ship shakes, at
		// -150 the player hides and cam1 shows, and at -100 sinkF loads.
		ice.p.transform.position = new Vector3 (-400, 0, 0);
		Player.Frame (3.05f);
		Assert.Equal (ice.campos2.transform.position, ice.camintro.transform.position);
		Assert.True (ice.campos2.active);
		Player.Frame (2f);
		Assert.True (ice.sur.active);
		Assert.False (ice.camintro.active);
		At (ice.sur, ice.sign, 9f);
		Player.Frame (0.02f);
		Assert.True (ice.p.active && ice.bell.active);
		ice.p.transform.position = new Vector3 (-300, 0, 0);
		Player.Frame (0.02f);
		// Expected x is 4 × sin(0.02) - 26.4, about -26.32.
		Assert.Equal (4 * Mathf.Sin (0.02f) - 26.4f, ice.titanic.transform.position.x, 4);
		Assert.True (ice.shakeobject.active);
		ice.p.transform.position = new Vector3 (-150, 0, 0);
		Player.Frame (0.02f);
		Assert.False (ice.shakeobject.active || ice.sur.active);
		Assert.True (ice.cam1.active);
		Assert.Equal ("", Application.loadedLevelName);
		ice.p.transform.position = new Vector3 (-100, 0, 0);
		Player.Frame (0.02f);
		Assert.Equal ("sinkF", Application.loadedLevelName);
	}

	[Fact]
	public void WakeUpHandsOverToThePlayer ()
	{
		wakeupcode w = Wire<wakeupcode> ();
		w.sur.active = false;
		// The player must show between 24 and 26 s.
		Player.Frame (24f);
		Assert.False (w.sur.active);
		Player.Frame (2f);
		Assert.True (w.sur.active);
		Assert.False (w.cam.active);
	}

	[Fact]
	public void MusicStarts37SecondsIn ()
	{
		playsound music = Put<playsound> ();
		music.test = music.gameObject.AddComponent<AudioSource> ();
		Player.Frame (0.02f);
		Assert.True (music.test.isPlaying);
		Assert.Equal (37f, music.test.time);
	}

	[Fact]
	public void FinalSinkingEndsInTheMenu ()
	{
		finalsinkcode end = Wire<finalsinkcode> ();
		end.cam.active = false;
		// In the first second the boat moves from z -560 to -561; the menu loads between 9 and 11
		// s.
		end.boat.transform.position = new Vector3 (0, 0, -560);
		At (end.sur, end.boat);
		Player.Frame (1f);
		Assert.False (end.sur.active);
		Assert.True (end.cam.active);
		Assert.Equal (-561f, end.boat.transform.position.z);
		Player.Frame (8f);
		Assert.Equal ("", Application.loadedLevelName);
		Player.Frame (2f);
		Assert.Equal ("menu", Application.loadedLevelName);
	}
}
