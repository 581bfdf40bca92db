// The host's part for the menu scene, on the stand-in engine: builds the menu's objects, puts Pressstart on one,
// runs a first frame, then takes each argument in order: a handler's name clicks it, Slider=V drags the slider to V
// and calls Slider, any other word is a key held for one frame.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

Player.Reset ();
GameObject choosedeck = new GameObject ("choosedeck"), optionsmenu = new GameObject ("optionsmenu");
GameObject but1 = new GameObject ("but1"), but2 = new GameObject ("but2"), audioobject = new GameObject ("audioobject");
choosedeck.active = false;
optionsmenu.active = false;
Slider slider = audioobject.AddComponent<Slider> ();
Pressstart menu = new GameObject ("menu").AddComponent<Pressstart> ();
menu.choosedeck = choosedeck;
menu.optionsmenu = optionsmenu;
menu.but1 = but1;
menu.but2 = but2;
menu.audioobject = audioobject;
Player.Frame (0.02f);

string[] handlers = { "Press1", "Buttonpress", "Press2", "Options", "Quit", "Low", "High" };
foreach (string arg in args) {
	if (arg.StartsWith ("Slider=")) {
		slider.value = float.Parse (arg.Substring (7), CultureInfo.InvariantCulture);
		menu.Slider ();
	} else if (Array.IndexOf (handlers, arg) >= 0) {
		typeof (Pressstart).GetMethod (arg).Invoke (menu, null);
	} else if (Enum.TryParse (arg, out KeyCode key)) {
		Player.Frame (0.02f, key);
		Player.Frame (0.02f);
	} else {
		Console.Error.WriteLine ($"{arg}: not a handler, Slider=V or key");
		return 1;
	}
	string shown = string.Join (" ", new[] { choosedeck, optionsmenu, but1, but2 }.Where (o => o.active).Select (o => o.name));
	Console.WriteLine ($"{arg}: level {(Application.loadedLevelName == "" ? "(none)" : Application.loadedLevelName)}; shown: {shown};"
		+ $" volume {AudioListener.volume.ToString (CultureInfo.InvariantCulture)}; texture limit {QualitySettings.masterTextureLimit};"
		+ $" {(Application.isPlaying ? "playing" : "quit")}");
}
return 0;
