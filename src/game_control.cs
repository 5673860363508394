/*
 * Runs one match scene: the clock starts on the first touch or click, and play ends once the
 * elapsed time passes t_max. Goals arrive from other scripts through goal_magyar and
 * goal_ellenfel. Update handles each flag once: it shows a banner, plays sound and starts a
 * countdown, and when the countdown runs out it moves labda to a kick-off point. Start reads the
 * scene index, difficulty, ball speed and sound settings from PlayerPrefs, and on the first Update
 * Nehezseg writes force and speed values into the labda, puk_1 and puk_2 components. The pause,
 * resume, quit, menu, restart and volume methods are public and nothing in this class calls them;
 * save_volume stores the live volumes for the next load.
 */
using UnityEngine.SceneManagement;
using UnityEngine;
using UnityEngine.UI;


public class game_control : MonoBehaviour {


	public Text textTimer;
  /// <summary>
  /// Time.time at the first touch or click, so the clock counts from that press, not from scene
  /// load.
  /// </summary>
  private float startTime;
  /// <summary>
  /// Once true, Update returns before the clock code each frame, so the clock text, the end check
  /// and the camera and crowd section below stop running.
  /// </summary>
  public bool finnished;
  /// <summary>
  /// Build index of the active scene, read in Start. Index 14 switches goal display and tuning to
  /// the p2_gol and multispeed paths, and restart reloads this index.
  /// </summary>
  public int scene_palya;
  public GameObject goalPrefab;
  public GameObject cameraMain;
  public GameObject Pause_menu;
  public GameObject kikapcsolas;
	public GameObject kamera;
	public GameObject goal_kamera;
	public GameObject kozonseg_1;
	public GameObject kozonseg_2;
	public GameObject kozonseg_3;
	public GameObject labda;
	public GameObject vendeg_kezdes;
	public GameObject hazai_kezdes;
	public GameObject felirat_goal;
	public GameObject puk_1;
	public GameObject puk_2;
	public GameObject utkozok_ki;
	public GameObject p2_gol;
	public GameObject multi_goal;
	public Animator anim;
	public Animator goal_anim;
	public Animator gol_iras;
	public Animator gol_iras_2;
	/// <summary>
	/// Set on the first press, so the camera swap and startTime happen once per scene.
	/// </summary>
	private bool start;
	/// <summary>
	/// True between a press and its release, from the first touch or the left mouse button.
	/// </summary>
	public bool touch;
	/// <summary>
	/// Frames left before the goal_magyar banner is cleared and labda goes to vendeg_kezdes.
	/// </summary>
	private float hazai_countdown;
	/// <summary>
	/// Frames left before the goal_ellenfel banner is cleared and labda goes to hazai_kezdes.
	/// </summary>
	private float ellen_countdown;
	/// <summary>
	/// Mark which kind of goal is waiting on its countdown; each expiry check acts only when its
	/// flag is set, then clears it.
	/// </summary>
	private bool ellen;
	private bool hazai;
	public bool kamera_view;
	/// <summary>
	/// Keeps LateUpdate from setting the crowd animation again; the match end clears it.
	/// </summary>
	private bool ani_1;
	/// <summary>
	/// Counts frames, not seconds: Update takes 1 per frame, so with 30 the crowd animation in
	/// LateUpdate starts after about 30 frames.
	/// </summary>
	public int time_1 = 30;
	/// <summary>
	/// Index into hang for the goal_ellenfel clip, drawn anew on each such goal.
	/// </summary>
	private int random_hang = 1;
	public bool goal_magyar;
	public bool goal_ellenfel;
	public bool jatek_vege;
	/// <summary>
	/// PlayerPrefs nehezseg; an absent key reads as 0, which Nehezseg treats like 1.
	/// </summary>
	public int difficult;
	/// <summary>
	/// Lets Nehezseg run once, on the first Update.
	/// </summary>
	private bool read;
	public AudioClip[] hang;
	public AudioSource source;
	public AudioSource szurkolas;
	public Slider[] sliders;
	public float[] volume = new float[4];
	private bool hang_setup;
	/// <summary>
	/// PlayerPrefs setup: 0, also what an absent key reads as, keeps the scene's own volumes; 1
	/// loads the saved ones. save_volume writes 1.
	/// </summary>
	public int hang_changed;
	public float framerate;
	/// <summary>
	/// PlayerPrefs ball_speed; Nehezseg reads it only on scene 14.
	/// </summary>
	public int multispeed;
	/// <summary>
	/// Elapsed seconds after which the match ends. Start overwrites it with 59.5, whatever the
	/// initializer or inspector holds.
	/// </summary>
	public double t_max = 89.5;

	// Use this for initialization
	void Start () {
		// Only anim is checked for null before being replaced by the Animator on its own
		// GameObject.
		if(anim != null) {
			anim = anim.GetComponent<Animator> ();
		}
		goal_anim = goal_anim.GetComponent<Animator> ();
		gol_iras = gol_iras.GetComponent<Animator> ();
		kamera_view = false;
		felirat_goal.SetActive (false);
		// These settings are only read here; Nehezseg applies them on the first Update, once
		// difficult, scene_palya and multispeed are all set.
		difficult = PlayerPrefs.GetInt("nehezseg");
		Pause_menu.SetActive (false);
		scene_palya = SceneManager.GetActiveScene ().buildIndex;
		labda.GetComponent<korong_kontroller> ().palya = scene_palya;
		hang_changed = PlayerPrefs.GetInt ("setup");
		multispeed = PlayerPrefs.GetInt ("ball_speed");
		// Fixes the match length at 59.5 s, which the clock shows as 1:00 when it ends.
		t_max = 59.5;
		// When an intro camera is assigned, cameraMain stays off until the first press swaps them.
		if(kamera != null) {
			cameraMain.SetActive (false);
		}
	}

	void Update() {

		// Average frames per second since startup. The goal countdowns below are set in frames and
		// reduced by framerate * deltaTime each frame, so they last about that many seconds. At 60
		// fps, hazai_countdown = 3 * 60 = 180 and each frame takes off about 60 * 0.0167 = 1, so the
		// message stays up for about 3 seconds.
		framerate = Time.frameCount / Time.time;

		// Runs once per scene. With setup 0 the volumes set in the scene stay as they are, and
		// olvas on labda's controller is raised in both branches.
		if(hang_changed == 0 && hang_setup == false) {
			labda.GetComponent<korong_kontroller>().olvas = true;
			hang_setup = true;
		}

		// Saved volumes go to the sources and to sliders 0 to 3 in the order szurkolas, source,
		// labda_hang, hungaria, the same order save_volume writes from volume[]. gol_vesz shares
		// the szurkolas value.
		if(hang_changed == 1 && hang_setup == false) {
			szurkolas.volume = PlayerPrefs.GetFloat ("szurkolas");
			source.volume = PlayerPrefs.GetFloat ("source");
			labda.GetComponent<korong_kontroller>().gol_vesz.volume = PlayerPrefs.GetFloat ("szurkolas");
			labda.GetComponent<korong_kontroller>().labda_hang.volume = PlayerPrefs.GetFloat ("labda_hang");
			labda.GetComponent<korong_kontroller>().hungaria.volume = PlayerPrefs.GetFloat ("hungaria");
			sliders [0].value = PlayerPrefs.GetFloat("szurkolas");
			sliders [1].value = PlayerPrefs.GetFloat("source");
			sliders [2].value = PlayerPrefs.GetFloat("labda_hang");
			sliders [3].value = PlayerPrefs.GetFloat("hungaria");
			hang_setup = true;
			labda.GetComponent<korong_kontroller>().olvas = true;
		}

		// All four entries follow the live volumes of the sources that the load above sets, so
		// save_volume writes what is playing.
		if (hang_setup == true) {
			volume [0] = szurkolas.volume;
			volume [1] = source.volume;
			volume [2] = labda.GetComponent<korong_kontroller>().labda_hang.volume;
			volume [3] = labda.GetComponent<korong_kontroller>().hungaria.volume;
		}

		// With the menu open, timeScale 0 stops Time.time and Time.deltaTime, so the clock and
		// both goal countdowns hold until jatek_visz closes it.
		if(Pause_menu.activeInHierarchy == true)
		{
			Time.timeScale = 0;
		}
		else if(Pause_menu.activeInHierarchy == false)
		{
			Time.timeScale = 1;
		}
		if (read == false) {
			Nehezseg ();
			read = true;
		}
		// The countdowns are reduced before the goal flags below are read, so a goal raised this
		// frame starts losing time only on the next frame.
		if (hazai_countdown > 0) {
			hazai_countdown = hazai_countdown - (framerate * Time.deltaTime);
		}
		if (ellen_countdown > 0) {
			ellen_countdown = ellen_countdown - (framerate * Time.deltaTime);
		}
		// The goal_magyar banner expires only while felirat_goal is still shown. After the match
		// ends, the banner is hidden but labda stays where it is.
		if (hazai_countdown <= 0 && felirat_goal.activeSelf == true && hazai == true) {
			gol_iras.SetBool ("indulo", false);
			felirat_goal.SetActive (false);
			if (jatek_vege == false) {
				labda.transform.position = vendeg_kezdes.transform.position;
				labda.GetComponent<korong_kontroller> ().kezdes_1 = false;
				if (multi_goal != null) {
					multi_goal.GetComponent<Puk_control> ().goal = false;
				}
			}
			hazai = false;
			hazai_countdown = 0;
		}
		// On scenes other than 14, felirat_goal is the banner a goal_ellenfel goal shows, so this
		// check clears it.
		if ((ellen_countdown <= 0) && (felirat_goal.activeSelf == true) && (ellen == true)) {
			gol_iras.SetBool ("indulo", false);
			felirat_goal.SetActive (false);
			if (jatek_vege == false) {
				labda.transform.position = hazai_kezdes.transform.position;
				labda.GetComponent<korong_kontroller> ().kezdes_1 = false; 
			}
			ellen = false;
			ellen_countdown = 0;
		}
		// On scene 14 a goal_ellenfel goal shows p2_gol instead of felirat_goal, so the check
		// above matches only if a felirat_goal banner is also up. This one resets on the countdown
		// and ellen alone, and it hides p2_gol only if p2_gol is still shown.
		if (scene_palya == 14 && p2_gol != null) {
			if (((ellen_countdown <= 0) && (ellen == true))) {
				if (p2_gol.activeSelf == true && gol_iras_2!=null) {
					gol_iras_2.SetBool ("indulo_2", false);
					p2_gol.SetActive (false);
				}
				if (jatek_vege == false) {
					labda.transform.position = hazai_kezdes.transform.position;
					labda.GetComponent<korong_kontroller> ().kezdes_1 = false;
					if (multi_goal != null) {
						multi_goal.GetComponent<Puk_control> ().goal = false;
					}
				}
				ellen = false;
				ellen_countdown = 0;
			}
		}
		// Frame counter read by LateUpdate; it stops at 0.
		if (time_1 > 0) {
			time_1 = time_1 - 1;
		}
		// Set from outside this class and cleared in the same frame, so each goal is handled once.
		// Scene 14 gets a 2 s banner and no particles; other scenes get 3 s.
		if (goal_magyar == true) {
			labda.GetComponent<korong_kontroller> ().maxVeloc_update = 1;
			felirat_goal.SetActive (true);
			gol_iras.SetBool ("indulo", true);
			if (scene_palya != 14) {
				Vector3 position = new Vector3 (0, 10, 0);
				GameObject particles = Instantiate (goalPrefab, position, transform.rotation) as GameObject;
				Destroy (particles, 3f);
			}
			if (multi_goal != null) {
				multi_goal.GetComponent<Puk_control> ().goal = true;
			}
			if (scene_palya == 14) {
				hazai_countdown = 2 * framerate;
			} else if (scene_palya != 14) {
				hazai_countdown = 3 * framerate;
			}
			goal_magyar = false;
			hazai = true;
			if(szurkolas.isPlaying == false) {
				szurkolas.Play ();
			}
		}
		// Scene 14 shows p2_gol and starts szurkolas. Other scenes show felirat_goal with
		// particles and play a random clip. Both use a 2 s countdown.
		if (goal_ellenfel == true) {
			labda.GetComponent<korong_kontroller> ().maxVeloc_update = 1;
			if (multi_goal != null) {
				multi_goal.GetComponent<Puk_control> ().goal = true;
			}
			// The int overload of Random.Range excludes its maximum, so random_hang is 1 to 4.
			// hang[0] is never picked here, and hang needs at least five clips.
			random_hang = Random.Range (1, 5);
			if (scene_palya != 14) {
				felirat_goal.SetActive (true);
				gol_iras.SetBool ("indulo", true);
				Vector3 position = new Vector3 (0, 10, 0);
				GameObject particles = Instantiate (goalPrefab, position, transform.rotation) as GameObject;
				Destroy (particles, 3f);
			} else if (scene_palya == 14 && p2_gol != null && gol_iras_2!=null) {

				p2_gol.SetActive (true);
				gol_iras_2.SetBool ("indulo_2", true);
			}
			ellen_countdown = 2 * framerate;
			if (scene_palya != 14) {
				Hang_hivas ();
			}
			if(scene_palya == 14) {
				if(szurkolas.isPlaying == false) {
					szurkolas.Play ();
				}
			}
			goal_ellenfel = false;
			ellen = true;
		}
		// Only the first touch is read. A touch or the left mouse button sets touch, and their
		// release clears it.
		if (Input.touchCount > 0) {
			if (Input.GetTouch (0).phase == TouchPhase.Began) {
				touch = true;
			}
			if (Input.GetTouch (0).phase == TouchPhase.Ended) {
				touch = false;
			}
		}

		if (Input.GetMouseButtonDown (0)) {
			touch = true;
		}

		if (Input.GetMouseButtonUp (0)) {
			touch = false;
		}

		// The first press starts the match. cameraMain replaces the intro camera, kamera_view
		// hides the crowd objects below, and the clock starts from now.
		if ((start == false) && (touch == true)) {
			if (kamera != null) {
				kamera.SetActive (false);
				cameraMain.SetActive (true);
			}
			kamera_view = true;
			startTime = Time.time;
			start = true;
		}
		if (start == true) {

			if (finnished == true) {
				return;
			}

			float t = Time.time - startTime;

			// (int)t is cast before the division, so minutes is whole minutes, and seconds is t %
			// 60 rounded to no decimals. Example: t = 75.3 gives minutes "1" and seconds "15", so
			// the text reads "1:15".
			string minutes = ((int)t / 60).ToString ();
			string seconds = (t % 60).ToString ("f0");

			// Seconds are padded by hand. Because of rounding, 9.6 s already reads "10", so
			// padding stops at 9.5: t = 9.4 gives "0:09" and t = 9.6 gives "0:10".
			if (t <= 9.5) {
				textTimer.text = minutes + ":0" + seconds;
			}

			if ((t > 9.5) && (t <= 59.5)) {
				textTimer.text = minutes + ":" + seconds;
			}

			// Near the full minute t % 60 rounds to "60" (t = 59.7 would read "0:60"), so this
			// range is written as "1:00". Just past 60, the next branch also runs and writes
			// "1:00" too.
			if ((t > 59.5) && (t <= 60.5)) {
				textTimer.text = "1:00";
			}

			if ((t >60) && (t <= 69.5)) {
				textTimer.text = minutes + ":0" + seconds;
			}

			if ((t > 69.5) && (t <= 89.5)) {
				textTimer.text = minutes + ":" + seconds;
			}

			// Runs only once, because jatek_vege is set inside. It stops the puck, both players
			// and the bumpers, and switches to the goal camera. With t_max at 59.5, neither text
			// branch below matches, so the "1:00" text stays. finnished is set too, so from the next
			// frame the clock holds.
			if ((t > t_max) && (jatek_vege == false)) {

				// These texts cover limits of 89.5 and 29.5, and only an exact match writes one.
				if (t_max == 89.5) {
					textTimer.text = "1:30";
				}
				if (t_max == 29.5) {
					textTimer.text = "0:30";
				}
				jatek_vege = true;
				finnished = true;
				// labda, puk_1, puk_2 and multi_goal each get their end flag before the view
				// switches to goal_kamera.
				labda.GetComponent<korong_kontroller> ().vege = true;
				puk_1.GetComponent<move_puk> ().finish = true;
				puk_2.GetComponent<enemy_controller> ().over = true;
				utkozok_ki.SetActive (false);
				kamera_view = false;
				goal_kamera.SetActive (true);
				cameraMain.SetActive (false);
				// Clearing ani_1 lets LateUpdate set the crowd animation again, because
				// kamera_view false shows the crowd objects again this same frame.
				ani_1 = false;
				if (multi_goal != null) {
					multi_goal.GetComponent<Puk_control> ().vege = true;
				}
			}

			// Set on each running frame. After the end, the return above skips it, and the colour
			// already set stays.
			textTimer.color = Color.yellow;
		}

		// Also runs before the first press: kamera_view starts false, so kikapcsolas and the crowd
		// objects show until play starts. Only the true branch turns goal_kamera off, so the
		// goal_kamera switched on at match end stays on.
		if (kamera_view == true) {
			if (kikapcsolas != null) {
				kikapcsolas.SetActive (false);
			}
			if (kozonseg_1 != null) {
				kozonseg_1.SetActive (false);
			}
			if (kozonseg_2 != null) {
				kozonseg_2.SetActive (false);
			}
			if (kozonseg_3 != null) {
				kozonseg_3.SetActive (false);
			}
			goal_kamera.SetActive (false);
		} else {
			if (kikapcsolas != null) {
				kikapcsolas.SetActive (true);
			}
			if (kozonseg_1 != null) {
				kozonseg_1.SetActive (true);
			}
			if (kozonseg_2 != null) {
				kozonseg_2.SetActive (true);
			}
			if (kozonseg_3 != null) {
				kozonseg_3.SetActive (true);
			}
		}
	}

	/// <summary>
	/// Runs after every Update of the frame. Once time_1 reaches 0 and kozonseg_2 is shown, it sets
	/// indulas on anim a single time until ani_1 is cleared again.
	/// </summary>
	void LateUpdate() {
		if ((kozonseg_2 != null) && (time_1 <= 0)) {
			if (ani_1 == false && kozonseg_2.activeSelf == true) {
				anim.SetBool ("indulas", true);
				ani_1 = true;
			}
		}
	}

	/// <summary>
	/// Plays the clip picked in Update; Play restarts source with the new clip.
	/// </summary>
	void Hang_hivas() {
		source.clip = hang [random_hang];
		source.Play ();
	}

	/// <summary>
	/// Same as Hang_hivas, with a caller-given index that must lie within hang.
	/// </summary>
	void Playsound(int clip) {
		source.clip = hang[clip];
		source.Play ();
	}

	/// <summary>
	/// Ignored after the match ends. Time stops on the next Update, not at once.
	/// </summary>
	public void puse_gomb() {
		if (jatek_vege == false) {
			Pause_menu.SetActive (true);
		}
	}

	/// <summary>
	/// Time resumes on the next Update, which sees the menu inactive.
	/// </summary>
	public void jatek_visz() {
		Pause_menu.SetActive (false);
	}

	public void game_end()
	{
			Application.Quit ();
	}

	/// <summary>
	/// Loads build index 0 in place of this scene.
	/// </summary>
	public void menube_ki() {
		SceneManager.LoadScene (0, LoadSceneMode.Single);
	}

	/// <summary>
	/// Reloads by the index read in Start, so every field here starts again from its scene values.
	/// </summary>
	public void restart() {
		SceneManager.LoadScene (scene_palya, LoadSceneMode.Single);
	}

  /// <summary>
  /// Changes only the live volume. Once hang_setup is set, Update copies it into volume[0] each
  /// frame, and save_volume stores it.
  /// </summary>
  public void volumeControl(float volumec1) {
			szurkolas.volume = volumec1;
  }

	public void volumeControl2(float volumec) {
		source.volume = volumec;
	}

	/// <summary>
	/// Writing setup = 1 makes the next scene's Start read hang_changed 1, so its first Update
	/// loads these four values.
	/// </summary>
	public void save_volume() {
		PlayerPrefs.SetInt ("setup", 1);
		PlayerPrefs.SetFloat ("szurkolas", volume[0]);
		PlayerPrefs.SetFloat ("source", volume[1]);
		PlayerPrefs.SetFloat ("labda_hang",volume[2]);
		PlayerPrefs.SetFloat ("hungaria", volume[3]);
	}

	/// <summary>
	/// Writes force and speed values, picked by scene and setting, into labda's korong_kontroller
	/// and, off scene 14, into puk_1 and puk_2. A value that no branch matches leaves those fields
	/// as they were. Example: difficult 3 on scene 5 gives speed 5, alap_speed 4, loket 920,
	/// loket_2 6 and velocity_after 42.
	/// </summary>
	void Nehezseg() {

		// Scene 14 is tuned by multispeed alone. 0, which an absent ball_speed key reads as, is
		// treated like 1.
		if (scene_palya == 14) {
			if (multispeed == 0 || multispeed == 1) {
				labda.GetComponent<korong_kontroller> ().loket = 650;
				labda.GetComponent<korong_kontroller> ().loket_2 = 5f;
				labda.GetComponent<korong_kontroller> ().velocity_after = 38;
			}
			if (multispeed == 2) {
				labda.GetComponent<korong_kontroller> ().loket = 800;
				labda.GetComponent<korong_kontroller> ().loket_2 = 7f;
				labda.GetComponent<korong_kontroller> ().velocity_after = 45;
			}
			if (multispeed == 3) {
				labda.GetComponent<korong_kontroller> ().loket = 900;
				labda.GetComponent<korong_kontroller> ().loket_2 = 8f;
				labda.GetComponent<korong_kontroller> ().velocity_after = 55;
			}
			if (multispeed == 4) {
				labda.GetComponent<korong_kontroller> ().loket = 1100;
				labda.GetComponent<korong_kontroller> ().loket_2 = 10f;
				labda.GetComponent<korong_kontroller> ().velocity_after = 80;
			}
		}
		if (scene_palya != 14) {
			// Levels 0 and 1 use one set for every scene. Levels 2 to 4 have entries only for
			// scenes 1 to 7.
			if (difficult == 0 || difficult == 1) {
				puk_2.GetComponent<enemy_controller> ().speed = 2;
				puk_2.GetComponent<enemy_controller> ().alap_speed = 1;
				labda.GetComponent<korong_kontroller> ().loket = 700;
				labda.GetComponent<korong_kontroller> ().loket_2 = 5f;
				labda.GetComponent<korong_kontroller> ().velocity_after = 30;
				puk_1.GetComponent<move_puk> ().max_velo = 3;
			}
			// At level 2, puk_1.max_velo falls from 4 on scene 1 to 2.85 on scene 7, while puk_2
			// speed rises from 3 to 3.8.
			if (difficult == 2) {
				if (scene_palya == 1) {
					puk_2.GetComponent<enemy_controller> ().speed = 3;
					puk_2.GetComponent<enemy_controller> ().alap_speed = 2;
					labda.GetComponent<korong_kontroller> ().loket = 750;
					labda.GetComponent<korong_kontroller> ().loket_2 = 5f;
					labda.GetComponent<korong_kontroller> ().velocity_after = 32;
					puk_1.GetComponent<move_puk> ().max_velo = 4;
				}
				if (scene_palya == 2) {
					puk_2.GetComponent<enemy_controller> ().speed = 3.2f;
					puk_2.GetComponent<enemy_controller> ().alap_speed = 2;
					labda.GetComponent<korong_kontroller> ().loket = 750;
					labda.GetComponent<korong_kontroller> ().loket_2 = 5f;
					labda.GetComponent<korong_kontroller> ().velocity_after = 36;
					puk_1.GetComponent<move_puk> ().max_velo = 3.55f;
				}
				if (scene_palya == 3) {
					puk_2.GetComponent<enemy_controller> ().speed = 3.4f;
					puk_2.GetComponent<enemy_controller> ().alap_speed = 2f;
					labda.GetComponent<korong_kontroller> ().loket = 780;
					labda.GetComponent<korong_kontroller> ().loket_2 = 5f;
					labda.GetComponent<korong_kontroller> ().velocity_after = 38;
					puk_1.GetComponent<move_puk> ().max_velo = 3.36f;
				}
				if (scene_palya == 4) {
					puk_2.GetComponent<enemy_controller> ().speed = 3.4f;
					puk_2.GetComponent<enemy_controller> ().alap_speed = 2.2f;
					labda.GetComponent<korong_kontroller> ().loket = 800;
					labda.GetComponent<korong_kontroller> ().loket_2 = 5f;
					labda.GetComponent<korong_kontroller> ().velocity_after = 40;
					puk_1.GetComponent<move_puk> ().max_velo = 3.2f;
				}
				if (scene_palya == 5) {
					puk_2.GetComponent<enemy_controller> ().speed = 3.5f;
					puk_2.GetComponent<enemy_controller> ().alap_speed = 2.4f;
					labda.GetComponent<korong_kontroller> ().loket = 810;
					labda.GetComponent<korong_kontroller> ().loket_2 = 5f;
					labda.GetComponent<korong_kontroller> ().velocity_after = 41;
					puk_1.GetComponent<move_puk> ().max_velo = 3.12f;
				}
				if (scene_palya == 6) {
					puk_2.GetComponent<enemy_controller> ().speed = 3.6f;
					puk_2.GetComponent<enemy_controller> ().alap_speed = 2.5f;
					labda.GetComponent<korong_kontroller> ().loket = 820;
					labda.GetComponent<korong_kontroller> ().loket_2 = 5f;
					labda.GetComponent<korong_kontroller> ().velocity_after = 42;
					puk_1.GetComponent<move_puk> ().max_velo = 3.05f;
				}
				if (scene_palya == 7) {
					puk_2.GetComponent<enemy_controller> ().speed = 3.8f;
					puk_2.GetComponent<enemy_controller> ().alap_speed = 2.6f;
					labda.GetComponent<korong_kontroller> ().loket = 850;
					labda.GetComponent<korong_kontroller> ().loket_2 = 5f;
					labda.GetComponent<korong_kontroller> ().velocity_after = 45;
					puk_1.GetComponent<move_puk> ().max_velo = 2.85f;
				}
			}
			// Levels 3 and 4 do not set puk_1.max_velo, so it keeps the value move_puk already
			// holds.
			if (difficult == 3) {
				if (scene_palya == 1) {
					puk_2.GetComponent<enemy_controller> ().speed = 3.5f;
					puk_2.GetComponent<enemy_controller> ().alap_speed = 3;
					labda.GetComponent<korong_kontroller> ().loket = 825;
					labda.GetComponent<korong_kontroller> ().loket_2 = 6f;
					labda.GetComponent<korong_kontroller> ().velocity_after = 35;
				}
				if (scene_palya == 2) {
					puk_2.GetComponent<enemy_controller> ().speed = 3.7f;
					puk_2.GetComponent<enemy_controller> ().alap_speed = 3.3f;
					labda.GetComponent<korong_kontroller> ().loket = 875;
					labda.GetComponent<korong_kontroller> ().loket_2 = 6f;
					labda.GetComponent<korong_kontroller> ().velocity_after = 38;
				}
				if (scene_palya == 3) {
					puk_2.GetComponent<enemy_controller> ().speed = 4f;
					puk_2.GetComponent<enemy_controller> ().alap_speed = 3.6f;
					labda.GetComponent<korong_kontroller> ().loket = 900;
					labda.GetComponent<korong_kontroller> ().loket_2 = 6f;
					labda.GetComponent<korong_kontroller> ().velocity_after = 40;
				}
				if (scene_palya == 4) {
					puk_2.GetComponent<enemy_controller> ().speed = 4.5f;
					puk_2.GetComponent<enemy_controller> ().alap_speed = 3.8f;
					labda.GetComponent<korong_kontroller> ().loket = 900;
					labda.GetComponent<korong_kontroller> ().loket_2 = 6f;
					labda.GetComponent<korong_kontroller> ().velocity_after = 40;
				}
				if (scene_palya == 5) {
					puk_2.GetComponent<enemy_controller> ().speed = 5f;
					puk_2.GetComponent<enemy_controller> ().alap_speed = 4f;
					labda.GetComponent<korong_kontroller> ().loket = 920;
					labda.GetComponent<korong_kontroller> ().loket_2 = 6f;
					labda.GetComponent<korong_kontroller> ().velocity_after = 42;
				}
				if (scene_palya == 6) {
					puk_2.GetComponent<enemy_controller> ().speed = 5.5f;
					puk_2.GetComponent<enemy_controller> ().alap_speed = 4.3f;
					labda.GetComponent<korong_kontroller> ().loket = 930;
					labda.GetComponent<korong_kontroller> ().loket_2 = 6f;
					labda.GetComponent<korong_kontroller> ().velocity_after = 45;
				}
				if (scene_palya == 7) {
					puk_2.GetComponent<enemy_controller> ().speed = 5.8f;
					puk_2.GetComponent<enemy_controller> ().alap_speed = 4.5f;
					labda.GetComponent<korong_kontroller> ().loket = 940;
					labda.GetComponent<korong_kontroller> ().loket_2 = 6f;
					labda.GetComponent<korong_kontroller> ().velocity_after = 48;
				}
			}
			if (difficult == 4) {
				if (scene_palya == 1) {
					puk_2.GetComponent<enemy_controller> ().speed = 5f;
					puk_2.GetComponent<enemy_controller> ().alap_speed = 4f;
					labda.GetComponent<korong_kontroller> ().loket = 850;
					labda.GetComponent<korong_kontroller> ().loket_2 = 5f;
					labda.GetComponent<korong_kontroller> ().velocity_after = 38;
				}
				if (scene_palya == 2) {
					puk_2.GetComponent<enemy_controller> ().speed = 4.5f;
					puk_2.GetComponent<enemy_controller> ().alap_speed = 4.5f;
					labda.GetComponent<korong_kontroller> ().loket = 875;
					labda.GetComponent<korong_kontroller> ().loket_2 = 6f;
					labda.GetComponent<korong_kontroller> ().velocity_after = 40;
				}
				if (scene_palya == 3) {
					puk_2.GetComponent<enemy_controller> ().speed = 6f;
					puk_2.GetComponent<enemy_controller> ().alap_speed = 5f;
					labda.GetComponent<korong_kontroller> ().loket = 900;
					labda.GetComponent<korong_kontroller> ().loket_2 = 6f;
					labda.GetComponent<korong_kontroller> ().velocity_after = 43;
				}
				if (scene_palya == 4) {
					puk_2.GetComponent<enemy_controller> ().speed = 6.5f;
					puk_2.GetComponent<enemy_controller> ().alap_speed = 5.5f;
					labda.GetComponent<korong_kontroller> ().loket = 925;
					labda.GetComponent<korong_kontroller> ().loket_2 = 6f;
					labda.GetComponent<korong_kontroller> ().velocity_after = 46;
				}
				if (scene_palya == 5) {
					puk_2.GetComponent<enemy_controller> ().speed = 7f;
					puk_2.GetComponent<enemy_controller> ().alap_speed = 6f;
					labda.GetComponent<korong_kontroller> ().loket = 950;
					labda.GetComponent<korong_kontroller> ().loket_2 = 7f;
					labda.GetComponent<korong_kontroller> ().velocity_after = 49;
				}
				if (scene_palya == 6) {
					puk_2.GetComponent<enemy_controller> ().speed = 7.5f;
					puk_2.GetComponent<enemy_controller> ().alap_speed = 6.5f;
					labda.GetComponent<korong_kontroller> ().loket = 975;
					labda.GetComponent<korong_kontroller> ().loket_2 = 7f;
					labda.GetComponent<korong_kontroller> ().velocity_after = 52;
				}
				if (scene_palya == 7) {
					puk_2.GetComponent<enemy_controller> ().speed = 8f;
					puk_2.GetComponent<enemy_controller> ().alap_speed = 7f;
					labda.GetComponent<korong_kontroller> ().loket = 1000;
					labda.GetComponent<korong_kontroller> ().loket_2 = 8f;
					labda.GetComponent<korong_kontroller> ().velocity_after = 55;
				}
			}
		}
	}
}
