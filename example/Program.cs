using System;
using UnityEngine;

// Plays Unity's part for one match: loads the level (1 unless another index is given), presses the
// mouse on the first frame and runs 60 frames a second until the match is over and five seconds more.
game_control game = Level.Load(args.Length > 0 ? int.Parse(args[0]) : 1);
Input.SetMouseButton(true);
string shown = null;
for (int after = 0; after < 5 * 60; ) {
	Engine.Frame(1f / 60);
	if (game.textTimer.text != shown) {
		shown = game.textTimer.text;
		Console.WriteLine(shown);
	}
	if (game.jatek_vege == true) {
		after++;
	}
}
Console.WriteLine("match over: " + game.jatek_vege + ", bumpers: " + (game.utkozok_ki.activeSelf ? "on" : "off") + ", goal camera: " + (game.goal_kamera.activeSelf ? "on" : "off"));
