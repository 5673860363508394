using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The stand-in for Unity is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests {

	// Loads a level with the settings the menu saves.
	static game_control load(int scene, int nehezseg = 0, int ball_speed = 0, int setup = 0) {
		// PlayerPrefs outlives each test, so every load writes all three keys; this keeps one
		// test's settings from leaking into the next, and the defaults of 0 stand for a menu that
		// saved nothing.
		PlayerPrefs.SetInt("nehezseg", nehezseg);
		PlayerPrefs.SetInt("ball_speed", ball_speed);
		PlayerPrefs.SetInt("setup", setup);
		// The scene is cleared and rebuilt, but no script has run yet: Start comes with the next
		// Engine.Frame.
		return Level.Load(scene);
	}

	// Loads a level and presses the mouse on its first frame, which starts the clock.
	static game_control play(int scene) {
		game_control game = load(scene);
		Input.SetMouseButton(true);
		// Start and then Update both run in this frame, so Update still sees the press before
		// Input.Clear drops it at the end of the frame.
		Engine.Frame(1f / 60);
		return game;
	}

	static void run(float seconds) {
		// Seconds become frames at 60 a second and are rounded, so run(9.3f) is 558 frames and
		// run(29 / 60f) is 29; without rounding, float error in seconds * 60 could drop a frame.
		for (int frame = 0; frame < System.Math.Round(seconds * 60); frame++) {
			Engine.Frame(1f / 60);
		}
	}

	static korong_kontroller korong(game_control game) {
		// Level added the puck script to labda, so this is the same instance that game_control
		// works with.
		return game.labda.GetComponent<korong_kontroller>();
	}

	[Fact]
	public void start_reads_the_settings_and_shows_the_intro_camera() {
		game_control game = load(3, nehezseg: 2, ball_speed: 4, setup: 1);
		Engine.Frame(1f / 60);
		// Each saved key maps to one field: nehezseg to difficult, ball_speed to multispeed and
		// setup to hang_changed, while palya takes the scene index, 3 here.
		Assert.Equal(new[] { 2, 4, 1, 3 }, new[] { game.difficult, game.multispeed, game.hang_changed, korong(game).palya });
		Assert.False(game.Pause_menu.activeSelf);
		Assert.False(game.felirat_goal.activeSelf);
		Assert.False(game.cameraMain.activeSelf);
		Assert.True(game.kamera.activeSelf);
	}

	[Theory]
	[InlineData(1, 5, 2f, 1f, 700, 5f, 30, 3f)]
	[InlineData(2, 2, 3.2f, 2f, 750, 5f, 36, 3.55f)]
	[InlineData(3, 4, 4.5f, 3.8f, 900, 6f, 40, 0f)]
	[InlineData(4, 7, 8f, 7f, 1000, 8f, 55, 0f)]
	public void speeds_follow_difficulty_and_level(int nehezseg, int scene, float speed, float alap_speed, int loket, float loket_2, int velocity_after, float max_velo) {
		// Each row pairs a difficulty with its own scene (5, 2, 4, 7). The values are compared as
		// boxed objects, so every expected value must match its field's type: float literals for
		// the floats and ints for the ints.
		game_control game = load(scene, nehezseg);
		Engine.Frame(1f / 60);
		enemy_controller enemy = game.puk_2.GetComponent<enemy_controller>();
		Assert.Equal(new object[] { speed, alap_speed, loket, loket_2, velocity_after, max_velo },
			new object[] { enemy.speed, enemy.alap_speed, korong(game).loket, korong(game).loket_2, korong(game).velocity_after, game.puk_1.GetComponent<move_puk>().max_velo });
	}

	[Theory]
	[InlineData(1, 650, 5f, 38)]
	[InlineData(4, 1100, 10f, 80)]
	[InlineData(5, 0, 0f, 0)]
	public void two_player_speeds_follow_the_saved_ball_speed(int ball_speed, int loket, float loket_2, int velocity_after) {
		// Scene 14 is the only one where Level adds p2_gol, multi_goal and gol_iras_2. With
		// ball_speed 5, the three values are expected to stay at their default 0.
		game_control game = load(14, ball_speed: ball_speed);
		Engine.Frame(1f / 60);
		Assert.Equal(new object[] { loket, loket_2, velocity_after }, new object[] { korong(game).loket, korong(game).loket_2, korong(game).velocity_after });
		Assert.Equal(0, game.puk_2.GetComponent<enemy_controller>().speed);
	}

	[Theory]
	[InlineData(1, new[] { 0.2f, 0.3f, 0.2f, 0.4f, 0.5f }, new[] { 0.2f, 0.3f, 0.4f, 0.5f })]
	[InlineData(0, new[] { 1f, 1f, 1f, 1f, 1f }, new[] { 0f, 0f, 0f, 0f })]
	public void saved_volumes_are_loaded_only_once_saved(int setup, float[] volumes, float[] sliders) {
		// The volumes are saved before the load, so Start can read them. With setup 0 they are
		// expected to be ignored, which leaves every source at the AudioSource default of 1 and
		// every slider at 0.
		PlayerPrefs.SetFloat("szurkolas", 0.2f);
		PlayerPrefs.SetFloat("source", 0.3f);
		PlayerPrefs.SetFloat("labda_hang", 0.4f);
		PlayerPrefs.SetFloat("hungaria", 0.5f);
		game_control game = load(1, setup: setup);
		Engine.Frame(1f / 60);
		korong_kontroller puck = korong(game);
		// gol_vesz is expected to take the szurkolas value, 0.2; the sliders take four values, in
		// the order szurkolas, source, labda_hang, hungaria.
		Assert.Equal(volumes, new[] { game.szurkolas.volume, game.source.volume, puck.gol_vesz.volume, puck.labda_hang.volume, puck.hungaria.volume });
		Assert.Equal(sliders, game.sliders.Select(slider => slider.value));
		Assert.True(puck.olvas);
	}

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void the_first_press_or_touch_starts_the_clock(bool touch) {
		game_control game = load(1);
		// One second with no input: the clock text is still null and kozonseg_1 still shows.
		run(1);
		Assert.Null(game.textTimer.text);
		Assert.True(game.kozonseg_1.activeSelf);
		// A touch that begins and a mouse press are expected to start the match the same way.
		if (touch == true) {
			Input.SetTouch(TouchPhase.Began);
		} else {
			Input.SetMouseButton(true);
		}
		Engine.Frame(1f / 60);
		Assert.False(game.kamera.activeSelf);
		Assert.True(game.cameraMain.activeSelf);
		Assert.Equal(new[] { false, false, false, false }, new[] { game.kikapcsolas, game.kozonseg_1, game.kozonseg_2, game.kozonseg_3 }.Select(obj => obj.activeSelf));
		Assert.Equal("0:00", game.textTimer.text);
		Assert.Equal(Color.yellow, game.textTimer.color);
		// Together with the next check, this places the tick from 0:09 to 0:10 between 9.3 and 9.7
		// seconds after the starting frame.
		run(9.3f);
		Assert.Equal("0:09", game.textTimer.text);
		run(0.4f);
		Assert.Equal("0:10", game.textTimer.text);
		if (touch == true) {
			Input.SetTouch(TouchPhase.Ended);
		} else {
			Input.SetMouseButton(false);
		}
		Engine.Frame(1f / 60);
		Assert.False(game.touch);
	}

	[Fact]
	public void a_home_goal_shows_the_goal_then_puts_the_puck_at_the_visitor_start() {
		game_control game = play(1);
		// kezdes_1 is set here so the test can see it cleared once the puck is placed back.
		korong(game).kezdes_1 = true;
		game.goal_magyar = true;
		Engine.Frame(1f / 60);
		Assert.True(game.felirat_goal.activeSelf);
		Assert.True(game.gol_iras.GetBool("indulo"));
		Assert.True(game.szurkolas.isPlaying);
		Assert.Equal(1, korong(game).maxVeloc_update);
		// After 2.8 seconds the banner and the goalPrefab clone still show; by 3.2 seconds both
		// are gone. GameObject.Find finds the clone by the name the stub's Instantiate gives it,
		// and gives null once Destroy's time has passed.
		run(2.8f);
		Assert.True(game.felirat_goal.activeSelf);
		Assert.NotNull(GameObject.Find("goalPrefab(Clone)"));
		run(0.4f);
		Assert.False(game.felirat_goal.activeSelf);
		Assert.False(game.gol_iras.GetBool("indulo"));
		Assert.Null(GameObject.Find("goalPrefab(Clone)"));
		Assert.Equal(game.vendeg_kezdes.transform.position, game.labda.transform.position);
		Assert.False(korong(game).kezdes_1);
	}

	[Fact]
	public void a_two_player_home_goal_holds_the_puck_for_two_seconds() {
		// Unlike the one-player goal, this one is expected to spawn no goalPrefab clone and to
		// raise multi_goal's goal flag instead, with the puck back after 2.2 seconds.
		game_control game = play(14);
		game.goal_magyar = true;
		Engine.Frame(1f / 60);
		Assert.True(game.multi_goal.GetComponent<Puk_control>().goal);
		Assert.Null(GameObject.Find("goalPrefab(Clone)"));
		run(2.2f);
		Assert.False(game.felirat_goal.activeSelf);
		Assert.Equal(game.vendeg_kezdes.transform.position, game.labda.transform.position);
		Assert.False(game.multi_goal.GetComponent<Puk_control>().goal);
	}

	[Fact]
	public void an_opponent_goal_plays_a_sound_then_puts_the_puck_at_the_home_start() {
		game_control game = play(2);
		korong(game).kezdes_1 = true;
		game.goal_ellenfel = true;
		Engine.Frame(1f / 60);
		Assert.True(game.source.isPlaying);
		// The clip must be one of hang[1] to hang[4]; hang[0] is never expected here.
		Assert.Contains(game.source.clip, game.hang.Skip(1));
		Assert.True(game.felirat_goal.activeSelf);
		run(2.2f);
		Assert.False(game.felirat_goal.activeSelf);
		Assert.Equal(game.hazai_kezdes.transform.position, game.labda.transform.position);
		Assert.False(korong(game).kezdes_1);
	}

	[Fact]
	public void a_two_player_opponent_goal_shows_on_p2_gol() {
		// In two-player, an opponent goal shows p2_gol and sets indulo_2 on gol_iras_2 instead of
		// showing felirat_goal, and it plays szurkolas rather than source.
		game_control game = play(14);
		game.goal_ellenfel = true;
		Engine.Frame(1f / 60);
		Assert.True(game.p2_gol.activeSelf);
		Assert.True(game.gol_iras_2.GetBool("indulo_2"));
		Assert.False(game.felirat_goal.activeSelf);
		Assert.True(game.szurkolas.isPlaying);
		Assert.False(game.source.isPlaying);
		run(2.2f);
		Assert.False(game.p2_gol.activeSelf);
		Assert.Equal(game.hazai_kezdes.transform.position, game.labda.transform.position);
		Assert.False(game.multi_goal.GetComponent<Puk_control>().goal);
	}

	[Fact]
	public void the_match_ends_past_59_5_seconds_and_the_clock_holds_at_1_00() {
		game_control game = play(1);
		// The end falls between 59.4 and 59.6 seconds after the starting frame. It sets the end
		// flag on all three scripts, hides the bumpers and the main camera, and shows the crowd
		// again.
		run(59.4f);
		Assert.False(game.jatek_vege);
		run(0.2f);
		Assert.True(korong(game).vege);
		Assert.True(game.puk_1.GetComponent<move_puk>().finish);
		Assert.True(game.puk_2.GetComponent<enemy_controller>().over);
		Assert.False(game.utkozok_ki.activeSelf);
		Assert.False(game.cameraMain.activeSelf);
		Assert.True(game.kozonseg_1.activeSelf);
		// Five more seconds bring the clock to 1:00 and turn on goal_kamera.
		run(5);
		Assert.Equal("1:00", game.textTimer.text);
		Assert.True(game.goal_kamera.activeSelf);
		// A goal after the end leaves the puck where it stopped, and pause does nothing.
		game.labda.transform.position = new Vector3(1, 0, 0);
		game.goal_magyar = true;
		game.puse_gomb();
		// 3.2 seconds is longer than a home goal's sequence, so any reset of the puck would
		// already have happened.
		run(3.2f);
		Assert.False(game.felirat_goal.activeSelf);
		Assert.Equal(new Vector3(1, 0, 0), game.labda.transform.position);
		Assert.False(game.Pause_menu.activeSelf);
	}

	[Fact]
	public void pause_freezes_the_clock_and_the_goal_countdown() {
		game_control game = play(1);
		run(5.3f);
		game.goal_magyar = true;
		// The goal and the pause start in the same frame, so the clock and the goal countdown stop
		// together.
		game.puse_gomb();
		run(0.5f);
		Assert.Equal("0:05", game.textTimer.text);
		game.jatek_visz();
		run(2.5f);
		Assert.True(game.felirat_goal.activeSelf);
		// The banner is expected still up 2.5 running seconds after resuming; the 0.5 seconds
		// spent paused are not expected to count toward the clock.
		Assert.Equal("0:08", game.textTimer.text);
	}

	[Fact]
	public void sound_settings_are_saved_for_the_next_match() {
		game_control game = play(1);
		game.puse_gomb();
		game.volumeControl(0.2f);
		game.volumeControl2(0.3f);
		Assert.Equal(new[] { 0.2f, 0.3f }, new[] { game.szurkolas.volume, game.source.volume });
		korong(game).labda_hang.volume = 0.4f;
		korong(game).hungaria.volume = 0.5f;
		// This frame runs Update with the two volumes set directly on the sources, before
		// save_volume saves them.
		Engine.Frame(1f / 60);
		game.save_volume();
		game.restart();
		Engine.Frame(1f / 60);
		// restart builds a new game_control, so the old reference is swapped for Level.game. The
		// frame before this ran Start, which reads the saved volumes back.
		game = Level.game;
		Assert.Equal(new[] { 0.2f, 0.3f, 0.4f, 0.5f }, new[] { game.szurkolas.volume, game.source.volume, korong(game).labda_hang.volume, korong(game).hungaria.volume });
		Assert.Equal(new[] { 0.2f, 0.3f, 0.4f, 0.5f }, game.sliders.Select(slider => slider.value));
	}

	[Fact]
	public void menu_buttons_restart_the_level_load_the_menu_and_quit() {
		game_control game = play(5);
		// restart reloads the same build index, which gives a fresh game_control whose clock has
		// not started.
		game.restart();
		Assert.Equal(5, SceneManager.GetActiveScene().buildIndex);
		Assert.NotSame(game, Level.game);
		Assert.Null(Level.game.textTimer.text);
		Level.game.menube_ki();
		Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
		// Scene 0 is the menu, where Level builds nothing, so no labda exists.
		Assert.Null(Level.game);
		Assert.Null(GameObject.Find("labda"));
		bool quit = false;
		System.Action quitting = () => quit = true;
		Application.quitting += quitting;
		// The old game_control still works after the reload; game_end is seen only through the
		// quitting event, and the handler is removed so it does not outlive this test.
		game.game_end();
		Application.quitting -= quitting;
		Assert.True(quit);
	}

	[Theory]
	[InlineData(false, true)]
	[InlineData(true, false)]
	public void the_crowd_animation_starts_after_30_frames_while_the_crowd_shows(bool press, bool starts) {
		game_control game = load(1);
		// SetMouseButton(false) sends a release rather than a press, so the game is not started
		// and the crowd stays shown.
		Input.SetMouseButton(press);
		run(29 / 60f);
		Assert.False(game.anim.GetBool("indulas"));
		// This is the 30th frame: with no press, the crowd animation starts on it. A press on the
		// first frame starts the match and hides the crowd, so the animation never starts.
		Engine.Frame(1f / 60);
		Assert.Equal(starts, game.anim.GetBool("indulas"));
	}
}
