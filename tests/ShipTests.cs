/*
 * Checks DeckLoad, which the constructor wires and runs for one frame so that its Start has run
 * before each test. Height puts the player at a given y and steps a frame. The other tests stand
 * the player near an object and press keys, then check which decks, views and doors are shown and
 * where the player ends up.
 */
using UnityEngine;
using Xunit;

public class ShipTests : SceneTest
{
	readonly DeckLoad ship;

	public ShipTests ()
	{
		ship = Wire<DeckLoad> ();
		// All three waters start at y -1; HighWaterKeepsTheStairsShut raises waterreal to y 1 to
		// block the boiler stairs, which the stairs test expects to be open.
		foreach (GameObject o in new[] { ship.water, ship.waterfast, ship.waterreal })
			o.transform.position = new Vector3 (0, -1, 0);
		Player.Frame (0.02f);
	}

	void Height (float y)
	{
		ship.sur.transform.position = new Vector3 (0, y, 0);
		Player.Frame (0.02f);
	}

	[Fact]
	public void DecksSwitchWithTheHeight ()
	{
		// Every object starts shown, as Obj makes it, so each false assert shows that the script
		// hid that deck.
		Height (14f);
		Assert.True (ship.edeck.active && ship.fdeck.active);
		Assert.False (ship.ddeck.active || ship.special.active || ship.bcdeck.active || ship.promdeck.active || ship.boilersounds.active);
		Height (18f);
		Assert.True (ship.ddeck.active && ship.special.active && ship.bcdeck.active);
		Assert.False (ship.edeck.active || ship.fdeck.active || ship.boatdeck.active);
		Height (30f);
		Assert.True (ship.promdeck.active && ship.boatdeck.active && ship.bcdeck.active);
		Assert.False (ship.ddeck.active);
		Height (5f);
		Assert.True (ship.boilersounds.active);
		Assert.False (ship.bcdeck.active || ship.promdeck.active);
	}

	[Fact]
	public void BcdeckKeepsItsStateHighUp ()
	{
		Height (18f);
		Height (30f);
		Assert.True (ship.bcdeck.active);
		ship.bcdeck.active = false;
		// At 24.85, between 18 and 30, the test expects bcdeck to keep whatever state it had, here
		// hidden by hand.
		Height (24.85f);
		Assert.False (ship.bcdeck.active);
	}

	[Fact]
	public void FallingBelowTheShipReturnsToTheStart ()
	{
		// This is the position after the constructor's frame; after falling to y -2, the player
		// must be back there exactly.
		Vector3 start = ship.sur.transform.position;
		Height (-2f);
		Assert.Equal (start, ship.sur.transform.position);
	}

	[Fact]
	public void PianoViewPlaysNotesAndQGoesBack ()
	{
		ship.piano.active = false;
		PressE (ship.sur, ship.piano);
		Assert.True (ship.piano.active);
		Assert.False (ship.surcam.active);
		foreach (GameObject note in new[] { ship.f, ship.g, ship.h, ship.j })
			note.active = false;
		foreach (KeyCode key in new[] { KeyCode.F, KeyCode.G, KeyCode.H, KeyCode.J })
			Player.Frame (0.02f, key);
		Assert.True (ship.f.active && ship.g.active && ship.h.active && ship.j.active);
		Player.Frame (0.02f, KeyCode.Q);
		Assert.False (ship.piano.active);
		Assert.True (ship.surcam.active);
	}

	[Fact]
	public void SquashViewAndBack ()
	{
		ship.sursquash.active = false;
		PressE (ship.sur, ship.squashpress);
		Assert.True (ship.sursquash.active);
		Assert.False (ship.surcam.active);
		Player.Frame (0.02f, KeyCode.Q);
		Assert.False (ship.sursquash.active);
		Assert.True (ship.surcam.active);
	}

	[Fact]
	public void FirstWaterChoiceLocksOutTheOthers ()
	{
		GameObject[] waters = { ship.waterfast, ship.water, ship.waterreal };
		KeyCode[] keys = { KeyCode.Alpha1, KeyCode.Alpha2, KeyCode.Alpha3 };
		At (ship.sur, ship.chooseobject, 1.5f);
		// Each round hides all three waters, with no reset between rounds, and presses the keys in
		// three frames starting at key i; for i = 1 that is Alpha2, Alpha3, Alpha1, and only
		// water, index 1, may show.
		for (int i = 0; i < 3; i++) {
			foreach (GameObject w in waters)
				w.active = false;
			Player.Frame (0.02f, keys [i]);
			Player.Frame (0.02f, keys [(i + 1) % 3]);
			Player.Frame (0.02f, keys [(i + 2) % 3]);
			for (int k = 0; k < 3; k++)
				Assert.Equal (k == i, waters [k].active);
		}
	}

	[Fact]
	public void WheelhouseKeyOpensTheDoor ()
	{
		ship.obtainkeyshere.active = false;
		ship.obtainkeyshere.transform.position = ship.wheelhouselocked.transform.position + new Vector3 (3, 0, 0);
		// Standing 3.5 before the locked door puts the player 6.5 from obtainkeyshere, which was
		// moved 3 past the door.
		At (ship.sur, ship.wheelhouselocked, -3.5f);
		Player.Frame (0.02f);
		Assert.True (ship.obtainkeyshere.active);
		At (ship.sur, ship.obtainkeyshere);
		Player.Frame (0.02f, KeyCode.E);
		Assert.False (ship.key.active || ship.wheelhouselocked.active);
		Assert.True (ship.keysound.active);
		At (ship.sur, ship.wheelhouselocked, -1f);
		Player.Frame (0.02f, KeyCode.E);
		Assert.False (ship.wheelhousedoor.active);
	}

	[Fact]
	public void WheelhouseDoorStaysWithoutTheKey ()
	{
		At (ship.sur, ship.wheelhouselocked, -1f);
		Player.Frame (0.02f, KeyCode.E);
		Assert.True (ship.wheelhousedoor.active);
	}

	[Fact]
	public void BoilerStairsLeadDownAndBack ()
	{
		At (ship.sur, ship.boilerStairs);
		Player.Frame (0.02f, KeyCode.E);
		// This E frame follows straight after the last, so E is held in both; the player must go
		// from the destination back to the stairs.
		Assert.Equal (ship.boilerDestination.transform.position, ship.sur.transform.position);
		Player.Frame (0.02f, KeyCode.E);
		Assert.Equal (ship.boilerStairs.transform.position, ship.sur.transform.position);
	}

	[Fact]
	public void HighWaterKeepsTheStairsShut ()
	{
		ship.waterreal.transform.position = new Vector3 (0, 1, 0);
		At (ship.sur, ship.boilerStairs);
		Player.Frame (0.02f, KeyCode.E);
		Assert.Equal (ship.boilerStairs.transform.position, ship.sur.transform.position);
	}

	[Fact]
	public void MGoesBackToTheMenu ()
	{
		Player.Frame (0.02f, KeyCode.M);
		Assert.Equal ("menu", Application.loadedLevelName);
	}

	[Fact]
	public void CursorHiddenWhenADeckStarts ()
	{
		// The constructor's frame has already hidden the cursor. Dead_Condition's Start then runs
		// in the same frame as DeckLoad's Update, and the cursor must be hidden again.
		Assert.False (Cursor.visible);
		Cursor.visible = true;
		Wire<Dead_Condition> ();
		Player.Frame (0.02f);
		Assert.False (Cursor.visible);
	}
}
