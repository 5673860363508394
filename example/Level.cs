using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// Plays the part of the game's Unity scenes: whenever a level is loaded, it is filled with what its
// scene holds, wired as the Inspector wires it. Scene 0, the menu, holds nothing here.
public static class Level {

	// The game_control of the level loaded now, null in the menu.
	public static game_control game;

	static Level() {
		SceneManager.sceneLoaded += build;
	}

	public static game_control Load(int buildIndex) {
		SceneManager.LoadScene(buildIndex, LoadSceneMode.Single);
		return game;
	}

	static T add<T>(string name) where T : Component, new() {
		return new GameObject(name).AddComponent<T>();
	}

	static void build(Scene scene, LoadSceneMode mode) {
		game = null;
		if (scene.buildIndex == 0) {
			return;
		}
		bool multi = scene.buildIndex == 14;
		game = add<game_control>("game_control");
		// A GameObject for each GameObject field; p2_gol and multi_goal only in the two-player scene.
		foreach (FieldInfo field in typeof(game_control).GetFields()) {
			if (field.FieldType == typeof(GameObject) && (multi == true || (field.Name != "p2_gol" && field.Name != "multi_goal"))) {
				field.SetValue(game, new GameObject(field.Name));
			}
		}
		game.goalPrefab.SetActive(false);
		game.goal_kamera.SetActive(false);
		game.vendeg_kezdes.transform.position = new Vector3(0, 0, 3);
		game.hazai_kezdes.transform.position = new Vector3(0, 0, -3);
		korong_kontroller korong = game.labda.AddComponent<korong_kontroller>();
		korong.gol_vesz = game.labda.AddComponent<AudioSource>();
		korong.labda_hang = game.labda.AddComponent<AudioSource>();
		korong.hungaria = game.labda.AddComponent<AudioSource>();
		game.puk_1.AddComponent<move_puk>();
		game.puk_2.AddComponent<enemy_controller>();
		game.textTimer = add<Text>("textTimer");
		game.anim = add<Animator>("anim");
		game.goal_anim = add<Animator>("goal_anim");
		game.gol_iras = add<Animator>("gol_iras");
		game.source = add<AudioSource>("source");
		game.szurkolas = add<AudioSource>("szurkolas");
		game.hang = new AudioClip[5];
		for (int i = 0; i < game.hang.Length; i++) {
			game.hang[i] = new AudioClip { name = "hang_" + i };
		}
		game.sliders = new Slider[4];
		for (int i = 0; i < game.sliders.Length; i++) {
			game.sliders[i] = add<Slider>("slider_" + i);
		}
		if (multi == true) {
			game.p2_gol.SetActive(false);
			game.gol_iras_2 = add<Animator>("gol_iras_2");
			game.multi_goal.AddComponent<Puk_control>();
		}
	}
}
