// The host: plays Unity's part. It builds the scene, runs its first frame, then reads commands, one a
// line, and prints the screen after each: run N, tap, click NAME, pick NAME ITEM, quit.
using System;
using System.Linq;
using UnityEngine;

PlayerPrefs.file = "PlayerPrefs.txt";
Scene.Build ();
Engine.Frame ();
Print ();
// Reading stops at end of input or on "quit"; a line that fits none of the forms below prints the
// help text and skips Print.
for (string line; (line = Console.ReadLine ()) != null && line.Trim () != "quit";) {
	string[] words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
	if (words.Length == 2 && words [0] == "run" && int.TryParse (words [1], out int frames)) {
		for (int i = 0; i < frames; i++)
			Engine.Frame ();
	} else if (words.Length == 1 && words [0] == "tap") {
		Input.Tap ();
	} else if (words.Length == 3 && words [0] == "pick" && Scene.Find (words [1])?.GetComponent<UIPopupList> () is UIPopupList list) {
		list.selection = words [2];
	} else if (!(words.Length == 2 && words [0] == "click" && Scene.Click (words [1]))) {
		Console.WriteLine ("commands: run N | tap | click NAME | pick NAME ITEM | quit (NAME: an active button or list)");
		continue;
	}
	Print ();
}

static void Print ()
{
	PlayerControls p = PlayerControls.player;
	foreach (GameObject panel in Scene.Panels.Where (panel => panel.activeInHierarchy)) {
		// Labels and sprites on inactive children are returned too, so both lists keep only
		// enabled widgets whose objects are active.
		var labels = panel.GetComponentsInChildren<UILabel> ().Where (l => l.enabled && l.gameObject.activeInHierarchy).Select (l => l.name + "=" + l.text);
		var sprites = panel.GetComponentsInChildren<UISprite> ().Where (s => s.enabled && s.gameObject.activeInHierarchy).Select (s => s.spriteName);
		Console.WriteLine ("[" + panel.name + "] " + string.Join (" ", labels) + " | sprites: " + string.Join (" ", sprites));
	}
	Console.WriteLine ($"state {p.UI_curState} | GameHambers {p.GameHambers} | TotalHambers {p.TotalHambers} | Speed {p.Speed:0.#} | height {p.transform.position.y:0.##} | isFly {p.isFly} | isCitie {p.isCitie ()} | isSpeed {p.isSpeed ()}");
}
