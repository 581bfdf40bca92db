/*
 * Checks the menu's Pressstart. Each test gets a fresh instance in an empty scene, because xUnit
 * builds the class anew for every test and the base constructor resets first. Handlers are called
 * directly, and keys come in through Player.Frame.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : SceneTest
{
	readonly Pressstart menu;

	public MenuTests ()
	{
		menu = Wire<Pressstart> ();
		// Hidden as they would be when the menu opens, so an assert that one is active shows that
		// a handler switched it on.
		menu.choosedeck.active = false;
		menu.optionsmenu.active = false;
	}

	[Fact]
	public void MenuOpensAtNormalSpeedWithCursor ()
	{
		Time.timeScale = 0.01f;
		Cursor.visible = false;
		Player.Frame (0.02f);
		Assert.Equal (1f, Time.timeScale);
		Assert.True (Cursor.visible);
	}

	[Fact]
	public void DeckKeysLoadTheirDecksWhileTheChoiceIsOpen ()
	{
		menu.Press1 ();
		Assert.True (menu.choosedeck.active);
		Assert.False (menu.but1.active || menu.but2.active);
		// Each key is held in its own frame and differs from the key before it, so each is a new
		// press.
		foreach ((KeyCode key, string level) in new[] { (KeyCode.E, "sinkE"), (KeyCode.D, "sinkD"), (KeyCode.B, "sinkC"),
			(KeyCode.A, "sinkProm"), (KeyCode.Return, "Loading") }) {
			Player.Frame (0.02f, key);
			Assert.Equal (level, Application.loadedLevelName);
		}
	}

	[Fact]
	public void DeckKeysDoNothingWhileTheChoiceIsClosed ()
	{
		foreach (KeyCode key in new[] { KeyCode.E, KeyCode.D, KeyCode.B, KeyCode.A, KeyCode.Return })
			Player.Frame (0.02f, key);
		Assert.Equal ("", Application.loadedLevelName);
	}

	[Fact]
	public void EscapeClosesTheChoiceAndShowsBothButtons ()
	{
		menu.Press1 ();
		// Escape closes the choice, so the E in the next frame loads nothing; after Buttonpress
		// the D key loads a deck again.
		Player.Frame (0.02f, KeyCode.Escape);
		Player.Frame (0.02f, KeyCode.E);
		Assert.False (menu.choosedeck.active);
		Assert.True (menu.but1.active && menu.but2.active);
		Assert.Equal ("", Application.loadedLevelName);
		menu.Buttonpress ();
		Player.Frame (0.02f, KeyCode.D);
		Assert.Equal ("sinkD", Application.loadedLevelName);
	}

	[Fact]
	public void Press2StartsTheStory ()
	{
		menu.Press2 ();
		Assert.Equal ("loading2", Application.loadedLevelName);
	}

	[Fact]
	public void OptionsSetVolumeAndTexturesAndEscapeCloses ()
	{
		menu.Options ();
		Assert.True (menu.optionsmenu.active);
		// Wire adds no components, so the Slider that this test expects Slider() to read is put on
		// audioobject here.
		menu.audioobject.AddComponent<Slider> ().value = 0.3f;
		menu.Slider ();
		Assert.Equal (0.3f, AudioListener.volume);
		menu.Low ();
		Assert.Equal (1, QualitySettings.masterTextureLimit);
		menu.High ();
		Assert.Equal (0, QualitySettings.masterTextureLimit);
		Player.Frame (0.02f, KeyCode.Escape);
		Assert.False (menu.optionsmenu.active);
	}

	[Fact]
	public void QuitEndsTheGame ()
	{
		menu.Quit ();
		Assert.False (Application.isPlaying);
	}

	[Fact]
	public void MenuCameraSwapsAfter22Seconds ()
	{
		menuanimation anim = Wire<menuanimation> ();
		anim.cam2.active = false;
		anim.can.active = false;
		// The Pressstart from the constructor is in this scene too and runs in the same frames.
		// The swap is expected after 22.02 s of frames in all.
		Time.timeScale = 0.01f;
		Player.Frame (0.02f);
		Assert.Equal (1f, Time.timeScale);
		Assert.False (anim.cam2.active);
		Player.Frame (22f);
		Assert.True (anim.cam2.active && anim.can.active);
		Assert.False (anim.cam1.active);
	}
}
