/*
 * Checks the deck scripts one at a time: each test wires a script so every GameObject field gets
 * its own object far out along x, hides the objects the script should show later, then moves the
 * player object with At or PressE and steps Player.Frame. The asserts read which objects are
 * active, where they sit and which level name was recorded. A script's Start and first Update run
 * in the same first frame. Frame lengths are scaled by Time.timeScale, which stays 1 except in the
 * pause test.
 */
using UnityEngine;
using UnityStandardAssets.Characters.FirstPerson;
using UnityStandardAssets.ImageEffects;
using Xunit;

public class DeckTests : SceneTest
{
	[Fact]
	public void DrowningEndsTheGameAndTheObjectiveLoadsTheLevel ()
	{
		Dead_Condition dead = Wire<Dead_Condition> ();
		dead.level = "sinkD";
		dead.loadingimage.active = false;
		// With the water at y 0.8 and the player at y 0.1, one frame loads nothing; lowering the
		// player to y 0 loads gameover. The x of 50 keeps the player far from the objective, which
		// Wire put at least 1000 along x.
		dead.wat.transform.position = new Vector3 (0, 0.8f, 0);
		dead.sur.transform.position = new Vector3 (50, 0.1f, 0);
		Player.Frame (0.02f);
		Assert.Equal ("", Application.loadedLevelName);
		dead.sur.transform.position = new Vector3 (50, 0, 0);
		Player.Frame (0.02f);
		Assert.Equal ("gameover", Application.loadedLevelName);
		// Standing 0.5 from the objective must load the level named in the level field and show
		// loadingimage; since a load only records a name, this later load replaces gameover.
		At (dead.sur, dead.objective, 0.5f);
		Player.Frame (0.02f);
		Assert.True (dead.loadingimage.active);
		Assert.Equal ("sinkD", Application.loadedLevelName);
	}

	/// <summary>
	/// Hides the five objects the tests expect the script to show, so an assert that one is active
	/// proves the script switched it on.
	/// </summary>
	static CDECK Cdeck ()
	{
		CDECK c = Wire<CDECK> ();
		c.doorbreakopen.active = c.shakeopendoor.active = c.good.active = c.keyobtain.active = c.doorfinalopen.active = false;
		return c;
	}

	[Fact]
	public void CdeckDoorJittersAndSteamBreaksIt ()
	{
		CDECK c = Cdeck ();
		Player.Frame (0.02f);
		// shakingdoor starts at y 0, so after one frame the script has set its height; the window
		// is 126.765 ± 0.016, which allows a small offset without fixing the value.
		Assert.InRange (Y (c.shakingdoor), 126.749f, 126.781f);
		Assert.True (c.doorclosed1.active);
		At (c.sur, c.steamspray, 4.5f);
		Player.Frame (0.02f);
		Assert.False (c.doorclosed1.active);
		Assert.True (c.doorbreakopen.active);
	}

	[Fact]
	public void CdeckCountdownBurstsTheDoorAndFloods ()
	{
		CDECK c = Cdeck ();
		// The player stands 19 from steamsprayshake only for the first second, then at the origin;
		// the door must still stand at 1 + 57.9 = 58.9 s and be burst, with the water at y 0.36,
		// at 60.1 s.
		At (c.sur, c.steamsprayshake, 19f);
		Player.Frame (1f);
		c.sur.transform.position = new Vector3 (0, 0, 0);
		Player.Frame (57.9f);
		Assert.True (c.shakingdoor.active);
		Player.Frame (1.2f);
		Assert.False (c.shakingdoor.active);
		Assert.True (c.shakeopendoor.active);
		Assert.Equal (0.36f, Y (c.water), 4);
	}

	[Fact]
	public void CdeckPianoAtGoodpointStopsTheFlood ()
	{
		CDECK c = Cdeck ();
		// With the piano 2.5 from goodpoint, the same setup runs for 61 s, past the 60.1 s at
		// which the previous test sees the door burst; here the test expects good shown,
		// shakingdoor kept and the water left at y 0.
		At (c.piano, c.goodpoint, 2.5f);
		At (c.sur, c.steamsprayshake);
		Player.Frame (30f);
		Player.Frame (31f);
		Assert.True (c.good.active && c.shakingdoor.active);
		Assert.Equal (0f, Y (c.water));
	}

	[Fact]
	public void CdeckKeyOpensTheFinalDoor ()
	{
		CDECK c = Cdeck ();
		// Back-to-back PressE calls hold E in every frame, so to Input.GetKeyDown only the first
		// is a new press, while Input.GetKey sees E in each. The first press at the knob, before
		// the key is taken, leaves doorfinal shown.
		PressE (c.sur, c.doorknob);
		Assert.True (c.doorfinal.active);
		PressE (c.sur, c.key);
		Assert.True (c.keyobtain.active);
		Assert.False (c.key.active);
		PressE (c.sur, c.doorknob);
		Assert.False (c.doorfinal.active);
		Assert.True (c.doorfinalopen.active);
	}

	[Fact]
	public void EdeckPressureDoorFloodsUntilTheDoorBreaks ()
	{
		edeck e = Wire<edeck> ();
		e.doorpressureopen.active = e.doorbreak.active = e.dooropen.active = e.dooropen2.active = e.waterspray.active = false;
		// doorpressure is not hidden above, so it starts shown. The water heights are checked
		// against this y of 100: 101 after the 5 s frame, 109 after 45 s and 110 after 55 s.
		e.water.transform.position = new Vector3 (0, 100, 0);
		At (e.sur, e.doorknob, 1.5f);
		Player.Frame (5f, KeyCode.E);
		Assert.False (e.doorpressure.active);
		Assert.Equal (101f, Y (e.water), 4);
		Player.Frame (40f);
		Assert.Equal (109f, Y (e.water), 4);
		Assert.True (e.door.active);
		Player.Frame (5f);
		Assert.False (e.door.active || e.infobox.active || e.doorpressureopen.active);
		Assert.True (e.doorbreak.active);
		Player.Frame (5f);
		Assert.Equal (110f, Y (e.water), 4);
	}

	[Fact]
	public void EdeckDoorsAndValve ()
	{
		edeck e = Wire<edeck> ();
		e.doorpressureopen.active = e.dooropen.active = e.dooropen2.active = e.valveup.active = e.waterspray.active = false;
		At (e.sur, e.doorknob2, 1.5f);
		Player.Frame (10f, KeyCode.E);
		Assert.False (e.doorclosed.active);
		Assert.True (e.dooropen.active);
		Assert.Equal (0.3f, Y (e.water), 4);
		PressE (e.sur, e.doorknob3);
		Assert.False (e.doorclosed2.active);
		Assert.True (e.dooropen2.active);
		// Read before the valve frame, so the assert measures only that 2 s frame's move: +2 on z.
		float z = e.tablefly.transform.position.z;
		At (e.sur, e.valve, 1.5f);
		Player.Frame (2f, KeyCode.E);
		Assert.False (e.valve.active);
		Assert.True (e.valveup.active && e.waterspray.active);
		Assert.Equal (z + 2f, e.tablefly.transform.position.z, 4);
	}

	static Fdeck Fdeck ()
	{
		Fdeck f = Wire<Fdeck> ();
		f.axeobtain.active = f.keyobtain.active = f.axehand.active = f.doorbreak.active = f.doorfall.active = false;
		return f;
	}

	[Fact]
	public void FdeckAxeBreaksTheDoorAndKeyOpensTheFence ()
	{
		Fdeck f = Fdeck ();
		PressE (f.sur, f.axe);
		Assert.True (f.axeobtain.active && f.axehand.active);
		Assert.False (f.axe.active);
		PressE (f.sur, f.doorknob);
		Assert.False (f.door.active || f.axehand.active);
		Assert.True (f.doorbreak.active && f.doorfall.active);
		PressE (f.sur, f.key);
		Assert.True (f.keyobtain.active);
		Assert.False (f.key.active);
		PressE (f.sur, f.fence);
		Assert.False (f.fence.active || f.infobox.active);
	}

	[Fact]
	public void FdeckDoorAndFenceStayWithoutAxeAndKey ()
	{
		Fdeck f = Fdeck ();
		PressE (f.sur, f.doorknob);
		PressE (f.sur, f.fence);
		Assert.True (f.door.active && f.fence.active);
	}

	[Fact]
	public void AdeckWaterRisesFasterAndGlassBreaksClose ()
	{
		adeck a = Wire<adeck> ();
		a.glassbroken.active = false;
		At (a.sur, a.water, 10f);
		Player.Frame (1f);
		Assert.Equal (0.05f, Y (a.water), 4);
		Assert.True (a.glasswhole.active);
		// At copies the water's current position, now y 0.05, so only the x gap changes, shrinking
		// to 4; the next second must add 0.22 to reach 0.27 and swap the glass.
		At (a.sur, a.water, 4f);
		Player.Frame (1f);
		Assert.Equal (0.27f, Y (a.water), 4);
		Assert.False (a.glasswhole.active);
		Assert.True (a.glassbroken.active);
	}

	[Fact]
	public void DiningSaloonFloodsAndTheKeyOpensTheDoor ()
	{
		dinnerscript d = Wire<dinnerscript> ();
		d.dooropen.active = d.keyobtain.active = d.lockedbox.active = false;
		At (d.sur, d.wat, 30f);
		Player.Frame (2f);
		Assert.Equal (1f, Y (d.wat), 4);
		PressE (d.sur, d.doorknob);
		Assert.True (d.lockedbox.active && d.door.active);
		PressE (d.sur, d.key);
		Assert.True (d.keyobtain.active);
		Assert.False (d.key.active);
		PressE (d.sur, d.doorknob);
		Assert.False (d.door.active);
		Assert.True (d.dooropen.active);
	}

	[Fact]
	public void DrainingDoorSlidesThenTheWaterRises ()
	{
		DoorMove m = Wire<DoorMove> ();
		m.drainsound.active = false;
		// The player stands 100 from the door. After 4 s the door sits at z -0.4, up from Obj's 0,
		// and drainsound is still hidden; in the next 2 s the door stays put while the water
		// reaches y 0.2 and drainsound shows.
		At (m.sur, m.door, 100f);
		Player.Frame (2f);
		Player.Frame (2f);
		Assert.Equal (-0.4f, m.door.transform.position.z, 4);
		Assert.False (m.drainsound.active);
		Player.Frame (2f);
		Assert.Equal (-0.4f, m.door.transform.position.z, 4);
		Assert.Equal (0.2f, Y (m.water), 4);
		Assert.True (m.drainsound.active);
	}

	[Fact]
	public void DoorOpensCloseAndClosesFarAway ()
	{
		DoorOpen d = Wire<DoorOpen> ();
		d.dooropen.active = false;
		At (d.sur, d.doorcloseind, 0.5f);
		Player.Frame (0.02f, KeyCode.E);
		Assert.False (d.doorclose.active);
		Assert.True (d.dooropen.active);
		At (d.sur, d.doorcloseind, 2.5f);
		Player.Frame (0.02f);
		Assert.True (d.doorclose.active);
		Assert.False (d.dooropen.active);
	}

	[Fact]
	public void ElevatorCarriesThePlayer ()
	{
		Elevator e = Wire<Elevator> ();
		At (e.player, e.elevator, 1.5f);
		Player.Frame (0.02f);
		e.elevator.transform.position = e.elevator.transform.position + new Vector3 (0, 0.5f, 0);
		Player.Frame (0.02f);
		// Vector3 has no Equals of its own, so Assert.Equal compares x, y and z exactly: the
		// player must end one unit above the raised elevator, with its 1.5 x offset gone.
		Assert.Equal (e.elevator.transform.position + new Vector3 (0, 1, 0), e.player.transform.position);
	}

	[Fact]
	public void FlashlightTogglesWithF ()
	{
		Flashlight l = Wire<Flashlight> ();
		l.flash.active = false;
		// The light must be on after this frame and the seven that follow with F still held; to
		// GetKeyDown those seven are not new presses. The 0.2 s frame without F releases it, so
		// the next F is a fresh press.
		Player.Frame (0.02f, KeyCode.F);
		for (int i = 0; i < 7; i++)
			Player.Frame (1 / 60f, KeyCode.F);
		Assert.True (l.flash.active);
		Player.Frame (0.2f);
		Player.Frame (0.02f, KeyCode.F);
		Assert.False (l.flash.active);
	}

	[Fact]
	public void SquashBallFliesOnlyWhenClickedClose ()
	{
		Squash s = Wire<Squash> ();
		// Wire sets only GameObject fields, so the ball's Rigidbody is added here.
		Rigidbody ball = s.ball.AddComponent<Rigidbody> ();
		At (s.sur, s.ball, 2.5f);
		Player.Frame (0.02f, KeyCode.Mouse0);
		Assert.Equal (new Vector3 (0, 0, 0), ball.velocity);
		At (s.sur, s.ball, 1.5f);
		// A frame without Mouse0 is needed between the clicks: GetMouseButtonDown reports a press
		// only when the previous frame did not hold Mouse0.
		Player.Frame (0.02f);
		Player.Frame (0.02f, KeyCode.Mouse0);
		Assert.InRange (ball.velocity.x, -2f, 1f);
		Assert.Equal (ball.velocity.x, (int)ball.velocity.x);
		Assert.Equal (6f, ball.velocity.y);
		Assert.Equal (-6f, ball.velocity.z);
	}

	[Fact]
	public void BlinkingLightTogglesEveryTimer ()
	{
		// The Light sits on the script's own object. The frames add up to 0.92 s (on), 1.12 s
		// (off) and 2.12 s (on again).
		Light light = Put<blinking> ().gameObject.AddComponent<Light> ();
		Player.Frame (0.02f);
		Player.Frame (0.9f);
		Assert.True (light.enabled);
		Player.Frame (0.2f);
		Assert.False (light.enabled);
		Player.Frame (1f);
		Assert.True (light.enabled);
	}

	[Fact]
	public void LightsFlickerAndTheCycleRestarts ()
	{
		knipperbom k = Wire<knipperbom> ();
		// Running totals: off at 4.05 s, on at 4.15, off at 4.35, on at 4.5, still on at 5.1, and
		// off at 9.15 as the cycle restarts; lights starts shown, as Obj makes it.
		foreach ((float step, bool on) in new[] { (4.05f, false), (0.1f, true), (0.2f, false), (0.15f, true), (0.6f, true), (4.05f, false) }) {
			Player.Frame (step);
			Assert.Equal (on, k.lights.active);
		}
	}

	[Fact]
	public void CameraCopiesTheRotation ()
	{
		copyrotation c = Wire<copyrotation> ();
		Vector3 position = c.cam.transform.position;
		c.surcam.transform.rotation = new Quaternion (0, 0.7071f, 0, 0.7071f);
		Player.Frame (0.02f);
		Assert.Equal (c.surcam.transform.rotation, c.cam.transform.rotation);
		Assert.Equal (position, c.cam.transform.position);
	}

	[Fact]
	public void PauseSlowsTimeAndEscapeResumes ()
	{
		pause p = Wire<pause> ();
		p.pauseimage.active = false;
		FirstPersonController walk = p.sur.AddComponent<FirstPersonController> ();
		// Built by hand, not wired: Camera.main finds only an enabled Camera on an active object
		// tagged MainCamera.
		GameObject main = Obj ();
		main.tag = "MainCamera";
		main.AddComponent<Camera> ();
		DepthOfField blur = main.AddComponent<DepthOfField> ();
		blur.enabled = false;
		AudioListener ears = main.AddComponent<AudioListener> ();
		Player.Frame (0.02f, KeyCode.Escape);
		Assert.True (p.pauseimage.active && blur.enabled);
		Assert.Equal (0.01f, Time.timeScale);
		Assert.False (walk.enabled || ears.enabled);
		// With timeScale at 0.01, each of these frames has a deltaTime of 1/6000 s, and a held
		// Escape is no new press, so the game stays paused.
		for (int i = 0; i < 7; i++)
			Player.Frame (1 / 60f, KeyCode.Escape);
		Assert.True (p.pauseimage.active);
		// Releases Escape so the next Escape frame is a fresh press; with the time scale still at
		// 0.01, this frame's deltaTime is 0.002 s.
		Player.Frame (0.2f);
		Player.Frame (0.02f, KeyCode.Escape);
		Assert.False (p.pauseimage.active || blur.enabled);
		Assert.Equal (1f, Time.timeScale);
		Assert.True (walk.enabled && ears.enabled);
		Player.Frame (0.02f, KeyCode.M);
		Assert.Equal ("menu", Application.loadedLevelName);
	}
}
