/*
 * Runs a nine-hole golf round one hole per scene load, as a state machine over game_state that
 * call_state_function steps through. Each state handler places the camera rig (auto_aim), sets
 * Animator booleans and, in the timed states, moves to the next state after WaitForSeconds. Update
 * polls static flags that this class reads and clears, drives the black fade, camera distance
 * lerps and aim dragging. OnGUI draws the HUD, club and range pickers, pause and game-over screens
 * on a 1280x800 canvas, and turns release of the swing button into action(), which leads to
 * hit_power pushing the ball. Per-hole results live in static arrays indexed by the static hole,
 * so they survive the reload that score_show uses to advance, and cash lives in PlayerPrefs,
 * capped at 999999 after each change.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]

public class banda : MonoBehaviour
{
	/// <summary>
	/// Its x and z are where the player stands for wood and iron shots; the y comes from the ball's
	/// height instead.
	/// </summary>
	public GameObject idle_transform_banda;
	/// <summary>
	/// Stand point (x and z only) for putter shots.
	/// </summary>
	public GameObject idle_transform_putter;
	/// <summary>
	/// Its x and z are where pre_put_cam puts the player while the camera orbits the ball.
	/// </summary>
	public GameObject preputt;


	public Texture pauseTexture;
	public Texture failedTexture;
	public Texture completeTexture;

	public Texture rateUsTexture;
	/// <summary>
	/// Width and height start at 200 and shrink by one per score_show call to 120, then swing
	/// between 120 and 140, with plus holding the current direction.
	/// </summary>
	public int rateUsWidth = 200;
	public int rateUsHeight = 200;
	public bool plus = true;
	public bool whileTrue = true;
	public GUIStyle rateUsGuiStyle;

	/// <summary>
	/// Cleared when the player taps the club button on hole 1 or 2 near the green, which hides
	/// dialogBalloon for the rest of this scene.
	/// </summary>
	public bool showDialogBalloon = true;
	public GameObject dialogBalloon;

	/// <summary>
	/// Ball shown in the player's hand during teeing; Update hides it when the real ball is
	/// spawned.
	/// </summary>
	public GameObject gaind;
	/// <summary>
	/// Holds three club sets as children; Awake activates the one picked by danda_set and keeps it
	/// in clubs.
	/// </summary>
	public GameObject club_bag;
	/// <summary>
	/// Active club set whose children 0, 1 and 2 are the putter, wood and iron models, as the club
	/// picker buttons in OnGUI switch them.
	/// </summary>
	private GameObject clubs;
	/// <summary>
	/// Prefab for the ball; a new copy is made at the tee and again after each hazard.
	/// </summary>
	public GameObject ball_pre;

	/// <summary>
	/// game_helper picks one of the two flags per hole and computes distance against the chosen
	/// one.
	/// </summary>
	public GameObject flag1;
	public GameObject flag2;

	public GameObject point1;
	public GameObject point2;

	/// <summary>
	/// One tee object per hole, indexed by hole; the ball spawns 1.317 above it and its name
	/// carries the par digit read in tee_put_cam.
	/// </summary>
	public GameObject[] hole_trans = new GameObject[9];

	/// <summary>
	/// Where the player is placed and turned at the start of each hole.
	/// </summary>
	public Transform[] banda_tee_pos = new Transform[9];

	/// <summary>
	/// The ball now in play; null until Update spawns it during tee_put, which calc_distance checks
	/// for.
	/// </summary>
	private GameObject ball;
	private GameObject point;
	private GameObject flag;

	/// <summary>
	/// Full-screen overlay whose material alpha Update raises and lowers to hide camera cuts.
	/// </summary>
	public GameObject kaala_plane;

	private Transform vic_cam_trans;

	/// <summary>
	/// startPos is refreshed on each pass while the swing button is held, so force.x is the mouse
	/// movement between the last held pass and release.
	/// </summary>
	private Vector2 startPos;
	private Vector2 endPos;
	private Vector2 force;

	/// <summary>
	/// dir is the aim arrow's back vector, turn_dir the camera's right vector at the hit; sidespin
	/// and wind both push along turn_dir.
	/// </summary>
	private Vector3 dir;
	private Vector3 turn_dir;
	/// <summary>
	/// Ball position when struck; hazards respawn the ball here and ball_stop_func measures the
	/// 200-unit good-shot bonus from it.
	/// </summary>
	private Vector3 ball_pos;

	private Animator anim;

	/// <summary>
	/// Virtual canvas size; OnGUI scales it to the real screen.
	/// </summary>
	private float native_width = 1280;
	private float native_height = 800;

	/// <summary>
	/// World distance from flag to ball, updated each frame; below 180 triggers the putting
	/// sequence and switches the yard display scale, and 195 is the limit for the hint balloon.
	/// </summary>
	private float distance;
	/// <summary>
	/// Wind speed for the current shot, 0 to 6.1, shown with one decimal and used by swing.
	/// </summary>
	private float wind;

	private float p_height;
	private float p_width;


	/// <summary>
	/// mango is the growth progress of the score word image; variable and h_variable are its
	/// current width and height.
	/// </summary>
	private float mango;
	private float variable;
	private float h_variable;

	/// <summary>
	/// power_timer runs 0 to 1 while the swing button is held, power_factor is the bar value 0 to
	/// 1.36, and uni_power_factor is power_factor times 3.7 at release, so up to about 5.03.
	/// </summary>
	private float power_timer;
	private float power_factor;
	private float uni_power_factor;
	private float amb_chuppo;

	/// <summary>
	/// kaala_time is how long the overlay stays fully black; kaala_time_temp is set before a fade
	/// starts and copied in by umar.
	/// </summary>
	private float kaala_time;
	private float kaala_time_temp;

	/// <summary>
	/// Set the first time the ball stops within 180 of the flag, so the orbiting pre-putt sequence
	/// runs only once in this scene.
	/// </summary>
	private bool pre_put_state;
	/// <summary>
	/// True when wind_dir_var is 0: wind pushes along +turn_dir and the right-pointing wind icon is
	/// drawn.
	/// </summary>
	private bool wind_dir;
	/// <summary>
	/// Set by action and consumed by Update once the Animator float "value" reaches 1, which is
	/// when hit_power runs.
	/// </summary>
	private bool shot_hit;
	/// <summary>
	/// Keeps Update from spawning more than one ball during tee_put.
	/// </summary>
	private bool ball_ins;
	/// <summary>
	/// Gates action; only input_state_cam turns it on, and every other state handler turns it off.
	/// </summary>
	private bool can_flick;
	/// <summary>
	/// Set when the ball drops in the hole; the next ball_stop then scores the hole through next
	/// instead of returning to aiming.
	/// </summary>
	private bool complete;
	/// <summary>
	/// Set to true by hit_power when the putter is used.
	/// </summary>
	[System.NonSerialized]
	public static bool is_putter;
	private bool ischip;

	/// <summary>
	/// Update checks each of these once per frame, clears it and starts the matching handling.
	/// </summary>
	[System.NonSerialized]
	public static bool ball_stop;
	[System.NonSerialized]
	public static bool ball_hole;
	[System.NonSerialized]
	public static bool water_hazard;
	[System.NonSerialized]
	public static bool out_bounds;

	/// <summary>
	/// isgo is game over, isgp is paused; both switch OnGUI to their own screens and stop aim
	/// input.
	/// </summary>
	private bool isgo;
	private bool isgp;
	/// <summary>
	/// True while a water or out-of-bounds penalty is being handled, which keeps ball_stop_func
	/// from starting the pre-putt sequence.
	/// </summary>
	private bool panga;
	private bool show_score;
	private bool show_shashka;
	/// <summary>
	/// One-shot request: OnGUI clears it and spawns the penalty popup once.
	/// </summary>
	private bool show_panga;
	/// <summary>
	/// Set once the power bar reaches its 1.36 maximum, freezing it full until release.
	/// </summary>
	private bool inc_dec;
	private bool isgo_display;

	/// <summary>
	/// Each lerp flag makes Update move auto_aim.distance toward a target value and clears itself
	/// on arrival.
	/// </summary>
	private bool lerp_tee;
	private bool lerp_prepare;
	private bool lerp_input;
	private bool lerp_going;

	/// <summary>
	/// While true, Update orbits the main camera around the ball by 0.5 degrees per frame.
	/// </summary>
	private bool roto_cam;

	/// <summary>
	/// fin_fout means a fade is running; fin true fades to black, fin false fades back out.
	/// </summary>
	private bool fin_fout;
	private bool fin;

	private bool pb_show;

	/// <summary>
	/// True after a penalty, so the next ball_stop_func skips the 25 cash good-shot bonus.
	/// </summary>
	private bool can_plus;

	/// <summary>
	/// Current hole, 0 to 8; static so it survives the scene reload that moves to the next hole.
	/// </summary>
	[System.NonSerialized]
	public static int hole;
	/// <summary>
	/// Strokes on this hole; hit_power adds one per swing and penalties add none.
	/// </summary>
	private int shots;
	private int wind_dir_var;
	private int par_num;
	/// <summary>
	/// After a penalty, more than this many strokes ends the hole.
	/// </summary>
	private int max_shots_limit = 9;
    /// <summary>
    /// Running total of score, rebuilt from all nine entries by next.
    /// </summary>
    [System.NonSerialized]
    private static int tscore;

    /// <summary>
    /// score[h] is strokes minus par for hole h, and dis_array[h] is the whole-number tee-to-flag
    /// distance stored when the ball is spawned.
    /// </summary>
    [System.NonSerialized]
    private static int[] score = new int[9];
    [System.NonSerialized]
    private static int[] dis_array = new int[9];

	/// <summary>
	/// Hazard counts for this hole; they start at zero with each new scene instance and are copied
	/// into the static per-hole arrays.
	/// </summary>
	private int wh_count;
    [System.NonSerialized]
    private static int[] wh_array = new int[9];

	private int ob_count;
    [System.NonSerialized]
    private static int[] ob_array = new int[9];

	/// <summary>
	/// Totals for the score card, added up from the per-hole arrays in next.
	/// </summary>
	private int twh_count;
	private int tob_count;

    /// <summary>
    /// Par per hole, filled in when the ball is spawned.
    /// </summary>
    [System.NonSerialized]
    private static int[] par_array = new int[9];

	/// <summary>
	/// Picks the weather icons: 0, 1, and any other value for the third set.
	/// </summary>
	[System.NonSerialized]
	public static int weather_num;

	private int vic_audio_rand;

    /// <summary>
    /// Clears the per-hole tables and their total. They are static, so scene reloads between
    /// holes never reset them; only this call does.
    /// </summary>
    public virtual void resetTableArrays()
    {
        score = new int[9];
        dis_array = new int[9];
        wh_array = new int[9];
        ob_array = new int[9];
        par_array = new int[9];
        tscore = 0;
    }

	public GUIStyle ls;
	public GUIStyle name_style;
	public GUIStyle wg_style;
	public GUIStyle parhole_style;
	public GUIStyle wind_style;
	public GUIStyle naams;
	public GUIStyle distance_style;
	public GUIStyle scorecard_yellow;
	public GUIStyle scorecard_white;

	public GUIStyle pause;
	public GUIStyle resume_gp;
	public GUIStyle menu_gp;
	public GUIStyle menu_go;
	public GUIStyle restart_gp;
	public GUIStyle restart_go;

	public Texture wstatus;
	public Texture gname;
	public Texture overall;
	public Texture pic_bg;

	public Texture ground_icon1_small;
	public Texture ground_icon2_small;
	public Texture ground_icon3_small;

	public Texture ground_icon1;
	public Texture ground_icon2;
	public Texture ground_icon3;

	public Texture weather1;
	public Texture weather2;
	public Texture weather3;

	public Texture weather1_sc;
	public Texture weather2_sc;
	public Texture weather3_sc;

	public Texture wind_left;
	public Texture wind_rite;

	public Texture score_card;
	public Texture gameover;
	public Texture gamepause;
	public Texture pbpb;
	public Texture pbbg;
	public Texture wait_text;

	/// <summary>
	/// Text for the penalty popup, set by the hazard handlers.
	/// </summary>
	private string panga_str;

	/// <summary>
	/// Popup prefab; its first child takes an "umar_set_text" message, and a second copy is made 3
	/// units lower with its Camera disabled to show the cash amount.
	/// </summary>
	public GameObject panga_display;
	private GameObject panga_display_private;

	public GameObject con_display;
	
	public Texture ccash;

	public Texture eagle;
	public Texture birdie;
	public Texture par_text;
	public Texture bogey;
	public Texture d_bogey;
	public Texture t_bogey;
	public Texture nice;

	/// <summary>
	/// Score word image picked in victory_cam from strokes against par.
	/// </summary>
	private Texture text_to_display;

	public Texture banda_tasveer;

	/// <summary>
	/// True while the swing button is not held; it blocks aim dragging during a press and makes
	/// release handling happen once.
	/// </summary>
	private bool atom = true;
	/// <summary>
	/// assar turns true 1 s after a swing is released; assar2 is true once input_state_cam has
	/// placed the player itself; Update repositions the player only when assar is true and assar2
	/// false.
	/// </summary>
	private bool assar;
	private bool assar2;

	public AutoAim auto_aim;

	/// <summary>
	/// Current phase of the hole; change it only through call_state_function so the matching
	/// handler runs.
	/// </summary>
	private game_state state = game_state.tee_put;

    /// <summary>
    /// Picks the club set in Awake; 0, 1 and 2 are handled.
    /// </summary>
    [System.NonSerialized]
	public static int danda_set = 0;

	public AudioClip[] hole_announce = new AudioClip[9];
	public AudioClip water_sound;
	public AudioClip ob_sound;
	public AudioClip clap_lo;
	public AudioClip clap_go;
	public AudioClip cloudy_audio;
	public AudioClip sunny_audio;
	public AudioClip rainy_audio;
	public AudioClip little_unlucky;
	public AudioClip thats_beauty;
	public AudioClip well_played;
	public AudioClip soti_swing;
	public AudioClip wooden_shot_audio;
	public AudioClip iron_shot_audio;
	public AudioClip putter_shot_audio;
	public AudioClip mc;

	/// <summary>
	/// Mouse position at press; aim turns by the distance from it.
	/// </summary>
	private Vector2 mpmp;
	/// <summary>
	/// eay is the aim yaw captured when aiming starts, and eay2 is the current arrow yaw, kept
	/// within 10 degrees of eay.
	/// </summary>
	private float eay;
	private float eay2;

	/// <summary>
	/// Read from the "hint" pref in Start; 0 or missing shows the hint strip.
	/// </summary>
	private bool hint_show;
	private bool putter_show;
	private bool putter_show2;

	/// <summary>
	/// sotti1 shows the club picker and sotti2 the range picker; both off shows the normal HUD.
	/// </summary>
	private bool sotti1;
	private bool sotti2;

	/// <summary>
	/// Selected club: 1 wood, 2 iron, 3 putter; sotti_range 0 to 2 picks the row in the force
	/// tables in hit_power and the yard labels.
	/// </summary>
	private int sotti_num = 1;
	private int sotti_range;

	public GUIStyle sbtn;
	public GUIStyle sotti111;
	public GUIStyle sotti222;
	public GUIStyle sotti333;
	public GUIStyle sotti_text;

	public GUIStyle wooden_btn;
	public GUIStyle iron_btn;
	public GUIStyle putter_btn;
	public GUIStyle tick;
	public GUIStyle untick;
	public GUIStyle backu;
	
	public Texture cbgg;
	public GUIStyle lbls;

	public Texture gunda;

	public Texture hint_bg;
	public Texture[] hints = new Texture[17];
	/// <summary>
	/// Index into hints, redrawn at random by sasa.
	/// </summary>
	private int htt;

	/// <summary>
	/// Aim arrow; its back vector at the hit becomes the shot direction.
	/// </summary>
	public GameObject teer;

	public GameObject amoba;
	
	public virtual void Awake()
	{
		// Time.timeScale carries over a scene load, and ball_going_cam sets it to 1.5.
		Time.timeScale = 1;
		// SendMessage without options needs a receiver on this GameObject, or Unity logs an error.
		gameObject.SendMessage("resumeHideAds");
		sotti_num = 1;
		anim = (Animator)gameObject.GetComponent("Animator");

		if (danda_set == 0)
		{
			club_bag.transform.GetChild(0).gameObject.SetActive(true);
			club_bag.transform.GetChild(1).gameObject.SetActive(false);
			club_bag.transform.GetChild(2).gameObject.SetActive(false);

			clubs = club_bag.transform.GetChild(0).gameObject;
		}
		else if (danda_set == 1)
		{
			club_bag.transform.GetChild(0).gameObject.SetActive(false);
			club_bag.transform.GetChild(1).gameObject.SetActive(true);
			club_bag.transform.GetChild(2).gameObject.SetActive(false);

			clubs = club_bag.transform.GetChild(1).gameObject;
		}
		else if (danda_set == 2)
		{
			club_bag.transform.GetChild(0).gameObject.SetActive(false);
			club_bag.transform.GetChild(1).gameObject.SetActive(false);
			club_bag.transform.GetChild(2).gameObject.SetActive(true);

			clubs = club_bag.transform.GetChild(2).gameObject;
		}
		// Wood is shown first to match sotti_num = 1.
		clubs.transform.GetChild(0).gameObject.SetActive(false);
		clubs.transform.GetChild(1).gameObject.SetActive(true);
		clubs.transform.GetChild(2).gameObject.SetActive(false);

	}

	/// <summary>
	/// Coroutine states advance on their own after their waits; shot_anim, ball_going and bad_shot
	/// only set things up and wait for Update or the hazard and stop handlers to move on.
	/// </summary>
	public virtual void call_state_function()
	{
		switch (state)
		{
			case game_state.tee_put:
				StartCoroutine("tee_put_cam");
				break;
			case game_state.prepare:
				StartCoroutine("prepare_cam");
				break;
			case game_state.input_state:
				StartCoroutine("input_state_cam");
				break;
			case game_state.shot_anim:
				shot_anim_cam();
				break;
			case game_state.ball_going:
				ball_going_cam();
				break;
			case game_state.pre_put:
				StartCoroutine("pre_put_cam");
				break;
			case game_state.victory:
				StartCoroutine("victory_cam");
				break;
			case game_state.bad_shot:
				bad_shot_cam();
				break;
		}
	}

	public IEnumerator tee_put_cam()
	{
		Time.timeScale = 1;
		// The tee's name, par<N>_<k>, gives the hole's par; the flag is chosen before the ball is teed.
		par_num = hole_trans[hole].name[3] - '0';
		game_helper();
		// Camera starts 100 away; 2 s later lerp_tee pulls it in at 20 per second to 20, which
		// takes about 4 s.
		auto_aim.rotationDamping = 0;
		auto_aim.gaindi_going = false;
		clubs.SetActive(false);
		gaind.SetActive(true);
		can_flick = false;
		auto_aim.one_item = false;
		// game_helper also sets the target, but these lines override its distance of 50.
		auto_aim.target = hole_trans[hole].transform;
		transform.position = banda_tee_pos[hole].position;
		transform.eulerAngles = banda_tee_pos[hole].eulerAngles;
		auto_aim.distance = 100;
		auto_aim.height = 12;

		// The ball appears during these waits, when Update sees the Animator float "ball_ins"
		// reach 1.
		yield return new WaitForSeconds(2);
		lerp_tee = true;
		yield return new WaitForSeconds(6);

		// Eight seconds after starting, the player moves on to addressing the ball.
		state = game_state.prepare;
		call_state_function();
	}

	public IEnumerator prepare_cam()
	{
		Time.timeScale = 1;
		auto_aim.rotationDamping = 0;
		auto_aim.gaindi_going = false;
		lerp_tee = false;
		// Camera backs out at 10 per second until 80, about 6 s from the tee close-up.
		lerp_prepare = true;
		club_orignal_set();
		anim.SetBool("prepare", true);
		anim.SetBool("tee_up", false);
		clubs.SetActive(true);
		gaind.SetActive(false);
		can_flick = false;
		auto_aim.one_item = false;
		// Needs the ball spawned during tee_put; if the tee animation never raised "ball_ins",
		// ball is still null here.
		auto_aim.target = ball.transform;

		yield return new WaitForSeconds(8);
		// After 8 s the camera comes in at 10 per second toward 50; it is stopped at 429 after 3.2
		// s, by which time it has reached 50.
		lerp_input = true;

		yield return new WaitForSeconds(2.7f);

		// Starts a fade with a 0.5 s black hold; the overlay rises 0.1 alpha per frame, so the
		// switch to input_state at the end of the next wait happens while the screen is dark.
		kaala_time_temp = 0.5f;
		fin = true;
		fin_fout = true;

		yield return new WaitForSeconds(0.5f);
		lerp_input = false;

		state = game_state.input_state;
		call_state_function();
	}

	public void sasa()
	{
		// Integer Random.Range excludes the max, giving 0 to 16, one per entry of hints.
		htt = Random.Range(0, 17);
	}

	public IEnumerator input_state_cam()
	{
		// Picks a new hint every 10 s; shot_anim_cam cancels it.
		InvokeRepeating("sasa", 0, 10);

		// With yaw set to camera yaw minus 180, the arrow's back vector equals the camera's flat
		// forward, so hit_power sends the ball the way the camera looks. Example: camera yaw 30
		// gives arrow yaw -150.
		float a = Camera.main.gameObject.transform.eulerAngles.y - 180;
		Vector3 b = teer.transform.eulerAngles;
		float y;
		b.y = y = a;
		Vector3 z;
		teer.transform.eulerAngles = z = b;

		eay2 = Camera.main.gameObject.transform.eulerAngles.y - 180;
		assar2 = false;
		game_helper();
		Time.timeScale = 1;
		auto_aim.rotationDamping = 0;
		auto_aim.gaindi_going = false;
		anim.SetBool("idle", true);
		anim.SetBool("prepare", false);
		// Wind speed is a random value from 0 to 6.1, drawn fresh for each shot with its side.
		wind = Random.Range(0.0f, 6.1f);
		// Gives 0 or 1, so each wind side has equal odds.
		wind_dir_var = Random.Range(0, 2);
		wind_dir = wind_dir_var == 0;
		auto_aim.one_item = false;
		auto_aim.target = ball.transform;
		auto_aim.distance = 50;
		auto_aim.height = 12;
		can_flick = true;

		// After 1 s the camera stops following the ball and the aim baselines are taken from where
		// it settled.
		yield return new WaitForSeconds(1);
		auto_aim.target = null;
		auto_aim.one_item = true;
		eay = Camera.main.gameObject.transform.eulerAngles.y - 180;
		if (!(eay <= 180f) && !(eay >= 360f)) eay = (360 - eay) * -1;
		float d = Camera.main.gameObject.transform.eulerAngles.y - 180;
		Vector3 e = teer.transform.eulerAngles;
		float x;
		e.y = x = d;
		Vector3 f;
		teer.transform.eulerAngles = f = e;

		eay2 = Camera.main.gameObject.transform.eulerAngles.y - 180;
		// Blocks the idle repositioning in Update now that this method has placed the player.
		assar2 = true;
		// Tee shots stand 2 below the ball, later wood and iron shots 1.5 below, and the putter
		// uses its own stand point.
		if (sotti_num == 1 || sotti_num == 2)
		{
			if (shots == 0)
			{
				transform.position = new Vector3(idle_transform_banda.transform.position.x, ball.transform.position.y - 2, idle_transform_banda.transform.position.z);
			}
			else
			{
				transform.position = new Vector3(idle_transform_banda.transform.position.x, ball.transform.position.y - 1.5f, idle_transform_banda.transform.position.z);
				// LookAt toward a ball above the feet would tilt the body, so yaw gets a fixed 31
				// degree offset and pitch and roll are set back to 0.
				transform.LookAt(ball.transform);
				float g = transform.eulerAngles.y + 31;
				Vector3 h = transform.eulerAngles;
				float d4;
				h.y = d4 = g;
				Vector3 c9;
				transform.eulerAngles = c9 = h;
				int d0;
				int d1 = d0 = 0;
				Vector3 d2 = transform.eulerAngles;
				float d3;
				d2.x = d3 = d1;
				Vector3 c8;
				transform.eulerAngles = c8 = d2;
				int d5;
				int d6 = d5 = 0;
				Vector3 d7 = transform.eulerAngles;
				float d8;
				d7.z = d8 = d6;
				Vector3 d9;
				transform.eulerAngles = d9 = d7;
			}
		}
		else if (sotti_num == 3)
		{
			transform.position = new Vector3(idle_transform_putter.transform.position.x, ball.transform.position.y - 1.5f, idle_transform_putter.transform.position.z);
			transform.LookAt(ball.transform);
			float i = transform.eulerAngles.y + 31;
			Vector3 j = transform.eulerAngles;
			float a3;
			j.y = a3 = i;
			Vector3 j0;
			transform.eulerAngles = j0 = j;
			int a7;
			int a8 = a7 = 0;
			Vector3 a9 = transform.eulerAngles;
			float b0;
			a9.x = b0 = a8;
			Vector3 j1;
			transform.eulerAngles = j1 = a9;
			int b1;
			int b2 = b1 = 0;
			Vector3 b3 = transform.eulerAngles;
			float b4;
			b3.z = b4 = b2;
			Vector3 j2;
			transform.eulerAngles = j2 = b3;
		}
	}

	/// <summary>
	/// Only starts the swing animation; the ball is struck when Update sees "value" reach 1.
	/// </summary>
	public void shot_anim_cam()
	{
		Time.timeScale = 1;
		CancelInvoke("sasa");
		auto_aim.rotationDamping = 0;
		auto_aim.gaindi_going = false;
		
		if (sotti_num == 1)
		{
			anim.SetBool("shot", true);
			anim.SetBool("idle", false);
			club_shot_set();
		}
		else if (sotti_num == 2)
		{
			anim.SetBool("chip_shot", true);
			anim.SetBool("idle", false);
			club_shot_set();
		}
		else if (sotti_num == 3)
		{
			anim.SetBool("p_shot", true);
			anim.SetBool("idle", false);
			club_shot_set();
		}
	}

	public void ball_going_cam()
	{
		// Flight plays at 1.5x speed; every other state handler sets timeScale back to 1.
		Time.timeScale = 1.5f;
		can_flick = false;
		anim.SetBool("shot", false);
		anim.SetBool("chip_shot", false);
		auto_aim.one_item = true;
		auto_aim.gaindi_going = true;
		auto_aim.rotationDamping = 1;
		auto_aim.target = ball.transform;
		auto_aim.distance = 90;
		auto_aim.height = 12;
		can_flick = false;
	}

	/// <summary>
	/// Runs under the fade started in ball_stop_func: after 0.8 s the player is moved to the
	/// pre-putt spot at ball height, facing the camera's yaw, and the camera starts orbiting.
	/// </summary>
	public IEnumerator pre_put_cam()
	{
		Time.timeScale = 1;
		assar2 = false;
		auto_aim.rotationDamping = 0;
		auto_aim.gaindi_going = false;
		can_flick = false;
		auto_aim.one_item = false;
		auto_aim.target = ball.transform;
		auto_aim.distance = 70;
		auto_aim.height = 35;
		yield return new WaitForSeconds(0.8f);


		float a = preputt.transform.position.x;
		Vector3 b = transform.position;
		float y;
		b.x = y = a;
		Vector3 z;
		transform.position = z = b;

		float c = ball.transform.position.y;
		Vector3 d = transform.position;
		float x;
		d.y = x = c;
		Vector3 e;
		transform.position = e = d;

		float f = preputt.transform.position.z;
		Vector3 g = transform.position;
		float w;
		g.z = w = f;
		Vector3 h;
		transform.position = h = g;

		float i = Camera.main.gameObject.transform.eulerAngles.y;
		Vector3 j = transform.eulerAngles;
		float v;
		j.y = v = i;
		Vector3 k;
		transform.eulerAngles = k = j;
		
		auto_aim.target = null;
		auto_aim.target_look = null;
		roto_cam = true;
		anim.SetBool("pre_put", true);
	}

	public IEnumerator victory_cam()
	{
		Time.timeScale = 1;
		auto_aim.rotationDamping = 0;
		auto_aim.gaindi_going = false;

		// A "sound" value of 0 means sound is on, throughout this class.
		if (PlayerPrefs.GetInt("sound") == 0)
		{
			vic_audio_rand = Random.Range(0, 2);
			if (vic_audio_rand == 0)
				GetComponent<AudioSource>().PlayOneShot(well_played);
			else
				GetComponent<AudioSource>().PlayOneShot(thats_beauty);
		}

		can_flick = false;
		auto_aim.one_item = false;
		auto_aim.target = transform;
		auto_aim.distance = 60;
		auto_aim.height = 30;

		if (Random.Range(0, 2) == 0)
			anim.SetBool("v2", true);
		else
			anim.SetBool("victory", true);
		
		anim.SetBool("shot", false);
		anim.SetBool("p_shot", false);
		anim.SetBool("chip_shot", false);

		// score[hole] is strokes minus par, set in next. Example: 3 strokes on par 4 gives -1, a
		// birdie; a hole in one on par 4 gives -3, which falls to "nice".
		if (score[hole] == -2)
			text_to_display = eagle;
		else if (score[hole] == -1)
			text_to_display = birdie;
		else if (score[hole] == 0)
			text_to_display = par_text;
		else if (score[hole] == 1)
			text_to_display = bogey;
		else if (score[hole] == 2)
			text_to_display = d_bogey;
		else if (score[hole] == 3)
			text_to_display = t_bogey;
		else
			text_to_display = nice;

		// The word image shows from 3.1 s to 4.6 s; shashka_show grows it over 2 s, so it reaches
		// 75% of full size.
		yield return new WaitForSeconds(3.10f);
		show_shashka = true;

		yield return new WaitForSeconds(1.5f);
		show_shashka = false;

		// Hole bonus by result: -2 gives 2000, -1 1500, par 1000, +1 800, +2 600, +3 400, anything
		// else 300.
		if (score[hole] == -2)
		{
			PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") + 2000);
			if (PlayerPrefs.GetInt("cash") > 999999)
				PlayerPrefs.SetInt("cash", 999999);
			// First popup shows the title at the prefab's place; the second, 3 units lower with
			// its own Camera off, shows the amount.
			panga_display_private = Instantiate(panga_display) as GameObject;
			panga_display_private.transform.GetChild(0).SendMessage("umar_set_text", "Hole Bonus");
			panga_display_private = Instantiate(panga_display, new Vector3(panga_display.transform.position.x, panga_display.transform.position.y - 3, panga_display.transform.position.z), Quaternion.identity) as GameObject;
			panga_display_private.GetComponent<Camera>().enabled = false;
			panga_display_private.transform.GetChild(0).SendMessage("umar_set_text", "+ 2000$");
		}
		else if (score[hole] == -1)
		{
			PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") + 1500);
			if (PlayerPrefs.GetInt("cash") > 999999)
				PlayerPrefs.SetInt("cash", 999999);
			panga_display_private = Instantiate(panga_display) as GameObject;
			panga_display_private.transform.GetChild(0).SendMessage("umar_set_text", "Hole Bonus");
			panga_display_private = Instantiate(panga_display, new Vector3(panga_display.transform.position.x, panga_display.transform.position.y - 3, panga_display.transform.position.z), Quaternion.identity) as GameObject;
			panga_display_private.GetComponent<Camera>().enabled = false;
			panga_display_private.transform.GetChild(0).SendMessage("umar_set_text", "+ 1500$");
		}
		else if (score[hole] == 0)
		{
			PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") + 1000);
			if (PlayerPrefs.GetInt("cash") > 999999)
				PlayerPrefs.SetInt("cash", 999999);
			panga_display_private = Instantiate(panga_display) as GameObject;
			panga_display_private.transform.GetChild(0).SendMessage("umar_set_text", "Hole Bonus");
			panga_display_private = Instantiate(panga_display, new Vector3(panga_display.transform.position.x, panga_display.transform.position.y - 3, panga_display.transform.position.z), Quaternion.identity) as GameObject;
			panga_display_private.GetComponent<Camera>().enabled = false;
			panga_display_private.transform.GetChild(0).SendMessage("umar_set_text", "+ 1000$");
		}
		else if (score[hole] == 1)
		{
			PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") + 800);
			if (PlayerPrefs.GetInt("cash") > 999999)
				PlayerPrefs.SetInt("cash", 999999);
			panga_display_private = Instantiate(panga_display) as GameObject;
			panga_display_private.transform.GetChild(0).SendMessage("umar_set_text", "Hole Bonus");
			panga_display_private = Instantiate(panga_display, new Vector3(panga_display.transform.position.x, panga_display.transform.position.y - 3, panga_display.transform.position.z), Quaternion.identity) as GameObject;
			panga_display_private.GetComponent<Camera>().enabled = false;
			panga_display_private.transform.GetChild(0).SendMessage("umar_set_text", "+ 800$");
		}
		else if (score[hole] == 2)
		{
			PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") + 600);
			if (PlayerPrefs.GetInt("cash") > 999999)
				PlayerPrefs.SetInt("cash", 999999);
			panga_display_private = Instantiate(panga_display) as GameObject;
			panga_display_private.transform.GetChild(0).SendMessage("umar_set_text", "Hole Bonus");
			panga_display_private = Instantiate(panga_display, new Vector3(panga_display.transform.position.x, panga_display.transform.position.y - 3, panga_display.transform.position.z), Quaternion.identity) as GameObject;
			panga_display_private.GetComponent<Camera>().enabled = false;
			panga_display_private.transform.GetChild(0).SendMessage("umar_set_text", "+ 600$");
		}
		else if (score[hole] == 3)
		{
			PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") + 400);
			if (PlayerPrefs.GetInt("cash") > 999999)
				PlayerPrefs.SetInt("cash", 999999);
			panga_display_private = Instantiate(panga_display) as GameObject;
			panga_display_private.transform.GetChild(0).SendMessage("umar_set_text", "Hole Bonus");
			panga_display_private = Instantiate(panga_display, new Vector3(panga_display.transform.position.x, panga_display.transform.position.y - 3, panga_display.transform.position.z), Quaternion.identity) as GameObject;
			panga_display_private.GetComponent<Camera>().enabled = false;
			panga_display_private.transform.GetChild(0).SendMessage("umar_set_text", "+ 400$");
		}
		else
		{
			PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") + 300);
			if (PlayerPrefs.GetInt("cash") > 999999)
				PlayerPrefs.SetInt("cash", 999999);
			panga_display_private = Instantiate(panga_display) as GameObject;
			panga_display_private.transform.GetChild(0).SendMessage("umar_set_text", "Hole Bonus");
			panga_display_private = Instantiate(panga_display, new Vector3(panga_display.transform.position.x, panga_display.transform.position.y - 3, panga_display.transform.position.z), Quaternion.identity) as GameObject;
			panga_display_private.GetComponent<Camera>().enabled = false;
			panga_display_private.transform.GetChild(0).SendMessage("umar_set_text", "+ 300$");
		}

		// Score card appears 5 s after the bonus; clicking it moves on.
		yield return new WaitForSeconds(5);
		show_score = true;
	}

	/// <summary>
	/// Entered after a penalty popup; the hazard handler that called it respawns the ball 8 s
	/// later.
	/// </summary>
	public void bad_shot_cam()
	{
		Time.timeScale = 1;
		auto_aim.rotationDamping = 0;
		auto_aim.gaindi_going = false;

		if (PlayerPrefs.GetInt("sound") == 0)
			GetComponent<AudioSource>().PlayOneShot(little_unlucky);
		
		can_flick = false;
		auto_aim.one_item = false;
		auto_aim.target = transform;
		auto_aim.distance = 50;
		auto_aim.height = 15;

		if (Random.Range(0, 2) == 0)
			anim.SetBool("bad2", true);
		else
			anim.SetBool("my_bad", true);

		anim.SetBool("shot", false);
		anim.SetBool("p_shot", false);
		anim.SetBool("chip_shot", false);
	}

	/// <summary>
	/// In par3 and par4 scenes flag1 is used on each hole; in par5 the tee's name decides between
	/// flag1 and flag2, and the unused flag's parent is hidden.
	/// </summary>
	public void game_helper()
	{
		auto_aim.one_item = false;
		if (Application.loadedLevelName.Equals("par4") || Application.loadedLevelName.Equals("par3"))
		{
			flag1.transform.parent.gameObject.SetActive(true);
			flag = flag1;
			point = point1;
			auto_aim.target_look = flag.transform;
		}
		else if (Application.loadedLevelName.Equals("par5"))
		{
			if (hole_trans[hole].name.Equals("par3_1") || hole_trans[hole].name.Equals("par3_2") || hole_trans[hole].name.Equals("par3_3") || hole_trans[hole].name.Equals("par4_2") || hole_trans[hole].name.Equals("par5_1") || hole_trans[hole].name.Equals("par5_3"))
			{
				flag1.transform.parent.gameObject.SetActive(true);
				flag2.transform.parent.gameObject.SetActive(false);
				flag = flag1;
				point = point1;
				auto_aim.target_look = flag1.transform;
			}
			else
			{
				flag1.transform.parent.gameObject.SetActive(false);
				flag2.transform.parent.gameObject.SetActive(true);
				flag = flag2;
				point = point2;
				auto_aim.target_look = flag2.transform;
			}
		}
		// Camera aims along the tee toward the flag set as target_look.
		auto_aim.target = hole_trans[hole].transform;
		auto_aim.distance = 50;
		auto_aim.height = 12;
	}

	public IEnumerator Start()
	{
		// A round starts at hole 0, with a clean card.
		if (hole == 0)
			resetTableArrays();
		// Short delay before the first state starts.
		yield return new WaitForSeconds(0.1f);
		showDialogBalloon = true;
		rateUsTexture = RateU.rateUs;
		// Missing pref reads as 0, so hints show until the pref is set to another value.
		hint_show = PlayerPrefs.GetInt("hint", 0) == 0;

		Time.timeScale = 1;
		// Black hold length if a fade starts before another value is set.
		kaala_time_temp = 2;
		state = game_state.tee_put;
		call_state_function();
	}

	public IEnumerator ball_stop_func()
	{
		// Good-shot bonus: 25 cash when no penalty preceded this stop and the ball lies more than
		// 200 units from where it was struck.
		if (!can_plus && !(Vector3.Distance(ball_pos, ball.transform.position) <= 200))
		{
			PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") + 25);
			if (PlayerPrefs.GetInt("cash") > 999999)
				PlayerPrefs.SetInt("cash", 999999);
			panga_display_private = Instantiate(panga_display) as GameObject;
			panga_display_private.transform.GetChild(0).SendMessage("umar_set_text", "GOOD SHOT");
			panga_display_private = Instantiate(panga_display, new Vector3(panga_display.transform.position.x, panga_display.transform.position.y - 3, panga_display.transform.position.z), Quaternion.identity) as GameObject;
			panga_display_private.GetComponent<Camera>().enabled = false;
			panga_display_private.transform.GetChild(0).SendMessage("umar_set_text", "+ 25$");
		}

		can_plus = false;

		PlayerPrefs.SetInt("fplay", 1);

		// First stop near the green: fade with a 1 s hold, orbit the ball for 13 s, fade again,
		// then reset the Animator to idle and return to aiming.
		if (distance < 180 && !pre_put_state && !panga)
		{
			pre_put_state = true;
			kaala_time_temp = 1;
			fin = true;
			fin_fout = true;
			state = game_state.pre_put;
			call_state_function();
			// roto_cam orbits 0.5 degrees per frame during this wait, so the sweep depends on
			// frame rate.
			yield return new WaitForSeconds(13);

			roto_cam = false;
			putter_show = true;
			putter_show2 = true;
			kaala_time_temp = 1;
			fin = true;
			fin_fout = true;
			// The 0.8 s waits let the overlay reach black before the player and camera jump.
			yield return new WaitForSeconds(0.8f);


			anim.SetBool("pre_put", false);
			anim.SetBool("shot", false);
			anim.SetBool("chip_shot", false);
			anim.SetBool("p_shot", false);
			anim.SetBool("my_bad", false);
			anim.SetBool("bad2", false);
			anim.SetBool("idle", true);
			state = game_state.input_state;
			call_state_function();
		}
		else
		{
			// Normal stop: fade with a 1.5 s hold and go back to aiming from the ball's new lie.
			kaala_time_temp = 1.5f;
			fin = true;
			fin_fout = true;
			yield return new WaitForSeconds(0.8f);

			anim.SetBool("my_bad", false);
			anim.SetBool("bad2", false);
			anim.SetBool("idle", true);
			anim.SetBool("shot", false);
			anim.SetBool("chip_shot", false);
			anim.SetBool("p_shot", false);
			state = game_state.input_state;
			call_state_function();
		}
		gameObject.SendMessage("resumeHideAds");
		print("hideAds");
		// Penalty handling ends once the ball is back in play.
		panga = false;
	}

	public void calc_distance()
	{
		if (ball != null)
			distance = Vector3.Distance(flag.transform.position, ball.transform.position);
	}

	public IEnumerator umar()
	{
		// Holds the overlay black for kaala_time, then starts the fade out that Update runs.
		kaala_time = kaala_time_temp;
		yield return new WaitForSeconds(kaala_time);
		fin = false;
		fin_fout = true;
	}

	public virtual void Update()
	{
		// Escape toggles pause only while aiming.
		if (Input.GetKeyUp(KeyCode.Escape) && state == game_state.input_state)
		{
			if (isgp)
			{
				isgp = false;
				gameObject.SendMessage("resumeHideAds");
			}
			else
			{
				gameObject.SendMessage("pausedAds");
				isgp = true;
			}
		}

		calc_distance();
		if (roto_cam)
			Camera.main.gameObject.transform.RotateAround(ball.transform.position, Vector3.up, 0.5f);
		
		if (fin_fout)
		{
			if (fin)
			{
				// Fade in adds 0.1 alpha per frame, about 10 frames, then umar holds it black;
				// fade out removes 0.05 per frame, about 20 frames. Both are counted in frames,
				// not seconds.
				if (kaala_plane.GetComponent<Renderer>().material.color.a < 1)
				{
					float a = kaala_plane.GetComponent<Renderer>().material.color.a + 0.1f;
					Color b = kaala_plane.GetComponent<Renderer>().material.color;
					float yyy;
					b.a = yyy = a;
					Color zzz;
					kaala_plane.GetComponent<Renderer>().material.color = zzz = b;
				}
				else
				{
					fin_fout = false;
					StartCoroutine("umar");
				}
			}
			else
			{
				if (kaala_plane.GetComponent<Renderer>().material.color.a > 0)
				{
					float i = kaala_plane.GetComponent<Renderer>().material.color.a - 0.05f;
					Color v = kaala_plane.GetComponent<Renderer>().material.color;
					float xxx;
					v.a = xxx = i;
					Color yyy;
					kaala_plane.GetComponent<Renderer>().material.color = yyy = v;
				}
				else
				{
					fin = false;
					fin_fout = false;
				}
			}
		}
		if (lerp_tee)
		{
			auto_aim.distance -= Time.deltaTime * 20;
			if (!(auto_aim.distance > 20))
				lerp_tee = false;
		}
		if (lerp_prepare)
		{
			auto_aim.distance += Time.deltaTime * 10;

			if (!(auto_aim.distance < 80))
				lerp_prepare = false;
		}
		if (lerp_input)
		{
			auto_aim.distance -= Time.deltaTime * 10;

			if (!(auto_aim.distance > 50))
				lerp_input = false;
		}

		if (state == game_state.tee_put)
		{
			// The Animator float "ball_ins" reaching 1 marks the moment in the tee animation when
			// the real ball replaces the held one.
			if (!(anim.GetFloat("ball_ins") < 1) && !ball_ins)
			{
				ball_ins = true;
				gaind.SetActive(false);
				ball = Instantiate(ball_pre, new Vector3(hole_trans[hole].transform.position.x, hole_trans[hole].transform.position.y + 1.317f, hole_trans[hole].transform.position.z), Quaternion.identity) as GameObject;
				// Uses the flag game_helper picked in tee_put_cam; the cast drops the fraction.
				dis_array[hole] = (int)Vector3.Distance(flag.transform.position, ball.transform.position);
				par_array[hole] = par_num;
			}
		}
		if (ball_stop)
		{
			ball_stop = false;
			ball_script.thapa = false;
			// A holed ball is scored only once it stops, so the stop after ball_hole ends the
			// hole.
			if (complete)
			{
				if (complete && PlayerPrefs.GetInt("sound") == 0)
					GetComponent<AudioSource>().PlayOneShot(clap_lo);
				next();
			}
			else
				StartCoroutine("ball_stop_func");
		}
		if (ball_hole)
		{
			// Marks the hole done; scoring waits for the ball to stop.
			ball_hole = false;
			complete = true;
			gameObject.SendMessage("completeAds");
		}
		if (water_hazard)
		{
			water_hazard = false;
			StartCoroutine("water_hazard_func");
		}
		if (out_bounds)
		{
			out_bounds = false;
			StartCoroutine("out_bounds_func");
		}

		// Puts the player back at the stand point once the idle animation plays, with no picker
		// open and only after a released swing; same placement as in input_state_cam.
		if (anim.GetCurrentAnimatorStateInfo(0).IsName("Base Layer.idle") && !sotti1 && !sotti2 && assar && !assar2)
		{
			if (sotti_num == 1 || sotti_num == 2)
			{
				if (shots == 0)
				{
					transform.position = new Vector3(idle_transform_banda.transform.position.x, ball.transform.position.y - 2, idle_transform_banda.transform.position.z);
				}
				else
				{
					transform.position = new Vector3(idle_transform_banda.transform.position.x, ball.transform.position.y - 1.5f, idle_transform_banda.transform.position.z);
					transform.LookAt(ball.transform);
					float g = transform.eulerAngles.y + 31;
					Vector3 h = transform.eulerAngles;
					float y;
					h.y = y = g;
					Vector3 z;
					transform.eulerAngles = z = h;
					int xxx1;
					int zz1 = xxx1 = 0;
					Vector3 z2 = transform.eulerAngles;
					float x4;
					z2.x = x4 = zz1;
					Vector3 x3;
					transform.eulerAngles = x3 = z2;
					int yyy;
					int xxx2 = yyy = 0;
					Vector3 z3 = transform.eulerAngles;
					float y2;
					z3.z = y2 = xxx2;
					Vector3 x5;
					transform.eulerAngles = x5 = z3;
				}
			}
			else if (sotti_num == 3)
			{
				transform.position = new Vector3(idle_transform_putter.transform.position.x, ball.transform.position.y - 1.5f, idle_transform_putter.transform.position.z);
				transform.LookAt(ball.transform);
				float i = transform.eulerAngles.y + 31;
				Vector3 j = transform.eulerAngles;
				float z4;
				j.y = z4 = i;
				Vector3 zzz1;
				transform.eulerAngles = zzz1 = j;
				int b;
				int c = b = 0;
				Vector3 d1 = transform.eulerAngles;
				float d;
				d1.x = d = c;
				Vector3 zzz2;
				transform.eulerAngles = zzz2 = d1;
				int e;
				int f = e = 0;
				Vector3 g1 = transform.eulerAngles;
				float h1;
				g1.z = h1 = f;
				Vector3 zzz3;
				transform.eulerAngles = zzz3 = g1;
			}
		}

		// Aiming works only while not paused or over and in input_state; the arrow is hidden
		// otherwise.
		if (!isgp && !isgo && state == game_state.input_state)
		{
			teer.SetActive(true);
			if (Input.GetMouseButtonDown(0))
				mpmp = Input.mousePosition;
			if (Input.GetMouseButton(0) && atom && !sotti1 && !sotti2)
			{
				// The turn grows each frame by the offset from the press point over 200. Example:
				// holding 100 px right of the press turns 0.5 degrees per frame until eay + 10.
				eay2 += (Input.mousePosition.x - mpmp.x) / 200;

				eay2 = Mathf.Clamp(eay2, eay - 10, eay + 10);

				float k = eay2;
				Vector3 l = teer.transform.eulerAngles;
				float yy;
				l.y = yy = k;
				Vector3 zz;
				teer.transform.eulerAngles = zz = l;
			}
		}
		else
			teer.SetActive(false);

		// The swing animation's "value" curve reaching 1 is the moment of impact.
		if (shot_hit && !(anim.GetFloat("value") < 1))
		{
			shot_hit = false;
			StartCoroutine("hit_power");
		}
	}

	public IEnumerator out_bounds_func()
	{
		panga_str = "OUT OF BOUNDRY";
		show_panga = true;
		can_plus = true;
		// Penalty costs 200 cash; no extra stroke is added.
		PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - 200);
		if (PlayerPrefs.GetInt("cash") > 999999)
			PlayerPrefs.SetInt("cash", 999999);
		panga_display_private = Instantiate(panga_display, new Vector3(panga_display.transform.position.x, panga_display.transform.position.y - 3, panga_display.transform.position.z), Quaternion.identity) as GameObject;
		panga_display_private.GetComponent<Camera>().enabled = false;
		panga_display_private.transform.GetChild(0).SendMessage("umar_set_text", "- 200$");
		panga = true;
		// ob_count is per scene instance, so ob_array[hole] holds this hole's out-of-bounds count.
		ob_count++;
		ob_array[hole] = ob_count;

		if (PlayerPrefs.GetInt("sound") == 0)
			GetComponent<AudioSource>().PlayOneShot(ob_sound);
		
		yield return new WaitForSeconds(3);
		show_panga = false;
		state = game_state.bad_shot;
		call_state_function();
		yield return new WaitForSeconds(8);
		// After 3 s of popup and 8 s of reaction, a hole past 9 strokes ends; otherwise the ball
		// is replaced where it was struck.
		if (shots > max_shots_limit)
		{
			next();
		}
		else
		{
			ball = Instantiate(ball_pre, ball_pos, Quaternion.identity) as GameObject;
			// Keeps ball_stop_func from paying the good-shot bonus, and panga keeps it from
			// starting the pre-putt sequence.
			can_plus = true;
			StartCoroutine("ball_stop_func");
		}
	}
	
	public IEnumerator water_hazard_func()
	{
		panga_str = "DROWN IN WATER";
		show_panga = true;
		// Same flow as out_bounds_func, but counted in the water hazard tables.
		can_plus = true;
		PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - 200);
		if (PlayerPrefs.GetInt("cash") > 999999)
			PlayerPrefs.SetInt("cash", 999999);
		panga_display_private = Instantiate(panga_display, new Vector3(panga_display.transform.position.x, panga_display.transform.position.y - 3, panga_display.transform.position.z), Quaternion.identity) as GameObject;
		panga_display_private.GetComponent<Camera>().enabled = false;
		panga_display_private.transform.GetChild(0).SendMessage("umar_set_text", "- 200$");
		panga = true;
		wh_count++;
		wh_array[hole] = wh_count;

		if (PlayerPrefs.GetInt("sound") == 0)
			GetComponent<AudioSource>().PlayOneShot(water_sound);
		
		yield return new WaitForSeconds(3);
		show_panga = false;
		state = game_state.bad_shot;
		call_state_function();
		yield return new WaitForSeconds(8);
		if (shots > max_shots_limit)
		{
			next();
		}
		else
		{
			ball = Instantiate(ball_pre, ball_pos, Quaternion.identity) as GameObject;
			can_plus = true;
			StartCoroutine("ball_stop_func");
		}
	}
	
	public void next()
	{
		// Example: 5 strokes on par 4 stores +1; holes not yet played stay 0 in the total.
		score[hole] = shots - par_num;
		tscore = 0;
		for (int i = 0; i < 9; i++)
		{
			tscore += score[i];
			tob_count += ob_array[i];
			twh_count += wh_array[i];
		}
		state = game_state.victory;
		call_state_function();
	}

	/// <summary>
	/// Empty hooks called at the swing (club_shot_set) and at address (club_orignal_set); a
	/// subclass may override them.
	/// </summary>
	public virtual void club_shot_set()
	{
	}

	public virtual void club_orignal_set()
	{
	}

	/// <summary>
	/// After delay, pushes the ball sideways along turn_dir with force power times 100, sign set by
	/// wind_dir. Example: wind 6 gives pushes of 400, 600 and 400 at 2, 2.5 and 3 s.
	/// </summary>
	public IEnumerator swing(float delay, float power)
	{
		yield return new WaitForSeconds(delay);

		if (wind_dir)
			ball.GetComponent<Rigidbody>().AddForce(turn_dir * power * 100);
		else
			ball.GetComponent<Rigidbody>().AddForce(turn_dir * power * -100);
	}

	public void action()
	{
		// force is stored even when can_flick is off, but only a flick in input_state starts the
		// swing.
		force = endPos - startPos;
		if (can_flick)
		{
			state = game_state.shot_anim;
			call_state_function();
			shot_hit = true;
		}
	}

	public IEnumerator hit_power()
	{
		can_flick = false;
		// Sidespin is capped at 7 times 350, that is 2450, along the camera's right.
		force.x = Mathf.Clamp(force.x, -350, 350);
		dir = teer.transform.TransformDirection(Vector3.back);
		turn_dir = Camera.main.transform.right;
		ball_pos = ball.transform.position;
		// Frees the ball, which the prefab keeps constrained until the hit.
		ball.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
		if (sotti_num == 1)
		{
			if (PlayerPrefs.GetInt("sound") == 0)
				GetComponent<AudioSource>().PlayOneShot(wooden_shot_audio);
			
			// Gravity is global and stays set until the next shot; the putter sets -50.
			Physics.gravity = new Vector3(0, -20, 0);
			// Horizontal force scales with power, lift is fixed per range. Example: full bar
			// (uni_power_factor 5.032) on range 1 gives 2000 × 5.032 ≈ 10064 along dir and 5000
			// up.
			if (sotti_range == 0)
				ball.GetComponent<Rigidbody>().AddForce(dir.x * 1900 * uni_power_factor, 4750, dir.z * 1900 * uni_power_factor);
			else if (sotti_range == 1)
				ball.GetComponent<Rigidbody>().AddForce(dir.x * 2000 * uni_power_factor, 5000, dir.z * 2000 * uni_power_factor);
			else if (sotti_range == 2)
				ball.GetComponent<Rigidbody>().AddForce(dir.x * 2100 * uni_power_factor, 5250, dir.z * 2100 * uni_power_factor);

			ball.GetComponent<Rigidbody>().AddForce(turn_dir * 7 * force.x);

			StartCoroutine(swing(2.0f, wind / 1.5f));
			StartCoroutine(swing(2.5f, wind));
			StartCoroutine(swing(3.0f, wind / 1.5f));

			// Camera switches to following the ball 0.5 s after the hit.
			yield return new WaitForSeconds(0.5f);
			state = game_state.ball_going;
			call_state_function();
		}
		else if (sotti_num == 2)
		{
			if (PlayerPrefs.GetInt("sound") == 0)
				GetComponent<AudioSource>().PlayOneShot(iron_shot_audio);

			Physics.gravity = new Vector3(0, -20, 0);
			if (sotti_range == 0)
				ball.GetComponent<Rigidbody>().AddForce(dir.x * 1400 * uni_power_factor, 4250, dir.z * 1400 * uni_power_factor);
			else if (sotti_range == 1)
				ball.GetComponent<Rigidbody>().AddForce(dir.x * 1500 * uni_power_factor, 4500, dir.z * 1500 * uni_power_factor);
			else if (sotti_range == 2)
				ball.GetComponent<Rigidbody>().AddForce(dir.x * 1600 * uni_power_factor, 4750, dir.z * 1600 * uni_power_factor);

			ball.GetComponent<Rigidbody>().AddForce(turn_dir * 7 * force.x);
			StartCoroutine(swing(2.0f, wind / 1.5f));
			StartCoroutine(swing(2.5f, wind));
			StartCoroutine(swing(3.0f, wind / 1.5f));

			yield return new WaitForSeconds(0.5f);
			state = game_state.ball_going;
			call_state_function();
		}
		else if (sotti_num == 3)
		{
			is_putter = true;
			Physics.gravity = new Vector3(0, -50, 0);
			if (PlayerPrefs.GetInt("sound") == 0)
				GetComponent<AudioSource>().PlayOneShot(putter_shot_audio);
			
			// Putts get low lift, a fixed +40 on world x and no wind, and go straight to
			// ball_going.
			if (sotti_range == 0)
				ball.GetComponent<Rigidbody>().AddForce(dir.x * 2000 * uni_power_factor + 40, 400, dir.z * 2000 * uni_power_factor);
			else if (sotti_range == 1)
				ball.GetComponent<Rigidbody>().AddForce(dir.x * 2500 * uni_power_factor + 40, 400, dir.z * 2500 * uni_power_factor);
			else if (sotti_range == 2)
				ball.GetComponent<Rigidbody>().AddForce(dir.x * 3500 * uni_power_factor + 40, 400, dir.z * 3500 * uni_power_factor);

			state = game_state.ball_going;
			call_state_function();
		}
		// Runs after the wait for wood and iron, so shots changes once per swing, after the state
		// change.
		shots++;
	}

	public virtual void animateRateUs()
	{
	}

	/// <summary>
	/// Called on every OnGUI pass while show_score is on.
	/// </summary>
	public void score_show()
	{
		// Row y values and columns 84 px apart from x = 314 match the holes on the card texture;
		// the last column at 1070 holds totals.
		GUI.DrawTexture(new Rect(76, 66, 1128, 668), score_card);

		if (rateUsWidth < 140 && plus)
		{
			rateUsWidth++;
			rateUsHeight++;
		}
		else
			plus = false;

		if (rateUsHeight > 120 && !plus)
		{
			rateUsWidth--;
			rateUsHeight--;
		}
		else
			plus = true;

		rateUsGuiStyle.normal.background = rateUsTexture as Texture2D;

		// Opens an external URL.
		if (GUI.Button(new Rect(90, 585, rateUsWidth, rateUsHeight), string.Empty, rateUsGuiStyle))
			Application.OpenURL("https://play.google.com/store/apps/details?id=YOUR_PACKAGE_ID");
		
		GUI.DrawTexture(new Rect(90, 65, banda_tasveer.width, banda_tasveer.height), banda_tasveer);
		scorecard_white.fontSize = 40;
		GUI.Label(new Rect(90 + banda_tasveer.width, 65, 150, banda_tasveer.height), controller.naam, scorecard_white);
		scorecard_white.fontSize = 25;

		if (Application.loadedLevelName.Equals("par3"))
			GUI.DrawTexture(new Rect(780, 70, ground_icon1.width, ground_icon1.height), ground_icon3);
		else if (Application.loadedLevelName.Equals("par4"))
			GUI.DrawTexture(new Rect(780, 70, ground_icon1.width, ground_icon1.height), ground_icon2);
		else if (Application.loadedLevelName.Equals("par5"))
			GUI.DrawTexture(new Rect(780, 70, ground_icon1.width, ground_icon1.height), ground_icon1);

		if (weather_num == 0)
			GUI.DrawTexture(new Rect(788, 150, weather2.width, weather2.height), weather1_sc);
		else if (weather_num == 1)
			GUI.DrawTexture(new Rect(788, 150, weather2.width, weather2.height), weather2_sc);
		else
			GUI.DrawTexture(new Rect(788, 150, weather2.width, weather2.height), weather3_sc);

		// The loop only picks rows: scores, distances, pars, out-of-bounds and water counts.
		for (int i = 0; i < 5; i++)
		{
			if (i == 0)
			{
				p_height = 252;
				GUI.Label(new Rect(314, p_height, 85, 108), score[0].ToString(), scorecard_white);
				GUI.Label(new Rect(398, p_height, 85, 108), score[1].ToString(), scorecard_white);
				GUI.Label(new Rect(482, p_height, 85, 108), score[2].ToString(), scorecard_white);
				GUI.Label(new Rect(566, p_height, 85, 108), score[3].ToString(), scorecard_white);
				GUI.Label(new Rect(650, p_height, 85, 108), score[4].ToString(), scorecard_white);
				GUI.Label(new Rect(734, p_height, 85, 108), score[5].ToString(), scorecard_white);
				GUI.Label(new Rect(818, p_height, 85, 108), score[6].ToString(), scorecard_white);
				GUI.Label(new Rect(902, p_height, 85, 108), score[7].ToString(), scorecard_white);
				GUI.Label(new Rect(986, p_height, 85, 108), score[8].ToString(), scorecard_white);
				GUI.Label(new Rect(1070, p_height, 132, 108), tscore.ToString(), scorecard_white);
			}
			else if (i == 1)
			{
				p_height = 360;
				GUI.Label(new Rect(314, p_height, 85, 55), dis_array[0].ToString(), scorecard_white);
				GUI.Label(new Rect(398, p_height, 85, 55), dis_array[1].ToString(), scorecard_white);
				GUI.Label(new Rect(482, p_height, 85, 55), dis_array[2].ToString(), scorecard_white);
				GUI.Label(new Rect(566, p_height, 85, 55), dis_array[3].ToString(), scorecard_white);
				GUI.Label(new Rect(650, p_height, 85, 55), dis_array[4].ToString(), scorecard_white);
				GUI.Label(new Rect(734, p_height, 85, 55), dis_array[5].ToString(), scorecard_white);
				GUI.Label(new Rect(818, p_height, 85, 55), dis_array[6].ToString(), scorecard_white);
				GUI.Label(new Rect(902, p_height, 85, 55), dis_array[7].ToString(), scorecard_white);
				GUI.Label(new Rect(986, p_height, 85, 55), dis_array[8].ToString(), scorecard_white);
				GUI.Label(new Rect(1070, p_height, 132, 55), "-", scorecard_white);
			}
			else if (i == 2)
			{
				p_height = 415;
				GUI.Label(new Rect(314, p_height, 85, 55), par_array[0].ToString(), scorecard_white);
				GUI.Label(new Rect(398, p_height, 85, 55), par_array[1].ToString(), scorecard_white);
				GUI.Label(new Rect(482, p_height, 85, 55), par_array[2].ToString(), scorecard_white);
				GUI.Label(new Rect(566, p_height, 85, 55), par_array[3].ToString(), scorecard_white);
				GUI.Label(new Rect(650, p_height, 85, 55), par_array[4].ToString(), scorecard_white);
				GUI.Label(new Rect(734, p_height, 85, 55), par_array[5].ToString(), scorecard_white);
				GUI.Label(new Rect(818, p_height, 85, 55), par_array[6].ToString(), scorecard_white);
				GUI.Label(new Rect(902, p_height, 85, 55), par_array[7].ToString(), scorecard_white);
				GUI.Label(new Rect(986, p_height, 85, 55), par_array[8].ToString(), scorecard_white);
				GUI.Label(new Rect(1070, p_height, 132, 55), "36", scorecard_white);
			}
			else if (i == 3)
			{
				p_height = 470;
				GUI.Label(new Rect(314, p_height, 85, 55), ob_array[0].ToString(), scorecard_white);
				GUI.Label(new Rect(398, p_height, 85, 55), ob_array[1].ToString(), scorecard_white);
				GUI.Label(new Rect(482, p_height, 85, 55), ob_array[2].ToString(), scorecard_white);
				GUI.Label(new Rect(566, p_height, 85, 55), ob_array[3].ToString(), scorecard_white);
				GUI.Label(new Rect(650, p_height, 85, 55), ob_array[4].ToString(), scorecard_white);
				GUI.Label(new Rect(734, p_height, 85, 55), ob_array[5].ToString(), scorecard_white);
				GUI.Label(new Rect(818, p_height, 85, 55), ob_array[6].ToString(), scorecard_white);
				GUI.Label(new Rect(902, p_height, 85, 55), ob_array[7].ToString(), scorecard_white);
				GUI.Label(new Rect(986, p_height, 85, 55), ob_array[8].ToString(), scorecard_white);
				GUI.Label(new Rect(1070, p_height, 132, 55), tob_count.ToString(), scorecard_white);
			}
			else if (i == 4)
			{
				p_height = 525;
				GUI.Label(new Rect(314, p_height, 85, 55), wh_array[0].ToString(), scorecard_white);
				GUI.Label(new Rect(398, p_height, 85, 55), wh_array[1].ToString(), scorecard_white);
				GUI.Label(new Rect(482, p_height, 85, 55), wh_array[2].ToString(), scorecard_white);
				GUI.Label(new Rect(566, p_height, 85, 55), wh_array[3].ToString(), scorecard_white);
				GUI.Label(new Rect(650, p_height, 85, 55), wh_array[4].ToString(), scorecard_white);
				GUI.Label(new Rect(734, p_height, 85, 55), wh_array[5].ToString(), scorecard_white);
				GUI.Label(new Rect(818, p_height, 85, 55), wh_array[6].ToString(), scorecard_white);
				GUI.Label(new Rect(902, p_height, 85, 55), wh_array[7].ToString(), scorecard_white);
				GUI.Label(new Rect(986, p_height, 85, 55), wh_array[8].ToString(), scorecard_white);
				GUI.Label(new Rect(1070, p_height, 132, 55), twh_count.ToString(), scorecard_white);
			}
		}
		// A transparent full-screen button, so a click anywhere on the card moves on.
		if (GUI.Button(new Rect(0, 0, 1280, 800), string.Empty, ls))
		{
			// Holes 0 to 7 reload the same scene with hole raised, and the static tables carry
			// over; after hole 8 the round ends.
			if (hole < 8)
			{
				hole++;
				Application.LoadLevel(Application.loadedLevelName);
			}
			else
			{
				isgo = true;

				if (PlayerPrefs.GetInt("sound") == 0)
					GetComponent<AudioSource>().PlayOneShot(clap_go);
				
				// Sets an unlock pref for the par3 and par4 courses.
				if (Application.loadedLevelName.Equals("par3"))
					PlayerPrefs.SetInt("oakmont", 1);
				else if (Application.loadedLevelName.Equals("par4"))
					PlayerPrefs.SetInt("cypress", 1);

				Instantiate(con_display);

				StartCoroutine("dis");

				Debug.Log("GAME OVER");
			}
		}
	}

	/// <summary>
	/// Shows the game-over buttons 9 s after the round ends, then sends "failedAds" 1 s later.
	/// </summary>
	public IEnumerator dis()
	{
		if (!isgo_display)
		{
			yield return new WaitForSeconds(9);
			isgo_display = true;
			yield return new WaitForSeconds(1);
			gameObject.SendMessage("failedAds");
		}
	}

	public void shashka_show()
	{
		// OnGUI runs several times per frame, so progress is added only on Repaint; Lerp clamps t
		// at 1, giving full size after 2 s.
		if (Event.current.type == EventType.Repaint)
			mango += Time.deltaTime / 2;
		variable = Mathf.Lerp(0, text_to_display.width, mango);
		h_variable = Mathf.Lerp(0, text_to_display.height, mango);
		// Centered on the 1280x800 canvas while it grows.
		GUI.DrawTexture(new Rect(native_width / 2 - variable / 2, native_height / 2 - h_variable / 2, variable, h_variable), text_to_display);
	}

	public void panga_show()
	{
		panga_display_private = Instantiate(panga_display) as GameObject;
		panga_display_private.transform.GetChild(0).SendMessage("umar_set_text", panga_str);
	}

	public IEnumerator sheeda()
	{
		// Pause ends 0.1 s after resume is clicked, so aim input and Escape stay off for those
		// frames.
		yield return new WaitForSeconds(0.1f);
		isgp = false;
	}

	public void OnGUI()
	{
		// Maps canvas units to the real screen, separately per axis. Example: 1920x1080 gives x
		// 1.5 and y 1.35.
		float a = Screen.width / native_width;
		float b = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(a, b, 1));
		// Game over wins over pause, and pause over the normal HUD.
		if (isgo)
		{
			if (isgo_display)
			{
				GUI.DrawTexture(new Rect(306, 290, gameover.width, 220), gameover);

				if (GUI.Button(new Rect(890, 290, 92, 102), string.Empty, menu_go))
				{
					Camera.main.gameObject.SendMessage("umar_button", "menu_btn");
					if (PlayerPrefs.GetInt("sound") == 0)
						GetComponent<AudioSource>().PlayOneShot(mc);
					Application.LoadLevel("menu");
				}
				if (GUI.Button(new Rect(890, 408, 92, 102), string.Empty, restart_go))
				{
					if (PlayerPrefs.GetInt("sound") == 0)
						GetComponent<AudioSource>().PlayOneShot(mc);
					gameObject.SendMessage("resumeHideAds");
					// Back to hole 0, so Start clears the tables after the reload.
					hole = 0;
					Camera.main.gameObject.SendMessage("umar_button", "restart_btn");
					Application.LoadLevel(Application.loadedLevelName);
				}
			}
		}
		else if (isgp)
		{
			GUI.DrawTexture(new Rect(190, 168, 900, 465), gamepause);
			GUI.DrawTexture(new Rect(410, 248, 450, 75), pauseTexture);

			if (GUI.Button(new Rect(550, 420, 178, 104), string.Empty, menu_gp))
			{
				if (PlayerPrefs.GetInt("sound") == 0)
					GetComponent<AudioSource>().PlayOneShot(mc);
				Camera.main.gameObject.SendMessage("umar_button", "menu_btn");
				Application.LoadLevel("menu");
			}
			if (GUI.Button(new Rect(350, 420, 178, 104), string.Empty, restart_gp))
			{
				if (PlayerPrefs.GetInt("sound") == 0)
					GetComponent<AudioSource>().PlayOneShot(mc);
				gameObject.SendMessage("resumeHideAds");
				Camera.main.gameObject.SendMessage("umar_button", "restart_btn");
				hole = 0;
				Application.LoadLevel(Application.loadedLevelName);
			}
			if (GUI.Button(new Rect(752, 420, 178, 104), string.Empty, resume_gp))
			{
				if (PlayerPrefs.GetInt("sound") == 0)
					GetComponent<AudioSource>().PlayOneShot(mc);
				gameObject.SendMessage("resumeHideAds");
				Camera.main.gameObject.SendMessage("umar_button", "resume_btn");
				StartCoroutine("sheeda");
			}
		}
		else
		{ 
			if (state == game_state.input_state)
			{
				// The balloon shows only on holes 1 and 2, near the green, until dismissed.
				if (showDialogBalloon && (hole == 0 || hole == 1) && !(distance >= 195))
				{
					dialogBalloon.SetActive(true);
				}
				else
				{
					dialogBalloon.SetActive(false);
				}

				if (distance > 195)
				{
					dialogBalloon.SetActive(false);
				}

				// Club picker: each button shows its model, sets sotti_num, opens the range picker
				// and puts the player at that club's stand point.
				if (sotti1)
				{
					GUI.DrawTexture(new Rect(-5, 540, 736, 265), cbgg);

					if (GUI.Button(new Rect(0, 491, 116, 49), string.Empty, backu))
					{
						print("backu");
						if (PlayerPrefs.GetInt("sound") == 0)
							GetComponent<AudioSource>().PlayOneShot(mc);
						sotti1 = false;
					}
					if (GUI.Button(new Rect(20, 555, 205, 214), string.Empty, wooden_btn))
					{
						print("wooden_btn");
						if (PlayerPrefs.GetInt("sound") == 0)
							GetComponent<AudioSource>().PlayOneShot(mc);
						clubs.transform.GetChild(0).gameObject.SetActive(false);
						clubs.transform.GetChild(1).gameObject.SetActive(true);
						clubs.transform.GetChild(2).gameObject.SetActive(false);
						sotti_num = 1;
						sotti2 = true;
						sotti1 = false;
						// sotti_num was set just above, so only the branch for this club runs.
						if (sotti_num == 1 || sotti_num == 2)
						{
							if (shots == 0)
							{
								transform.position = new Vector3(idle_transform_banda.transform.position.x, ball.transform.position.y - 2, idle_transform_banda.transform.position.z);
							}
							else
							{
								transform.position = new Vector3(idle_transform_banda.transform.position.x, ball.transform.position.y - 1.5f, idle_transform_banda.transform.position.z);
								transform.LookAt(ball.transform);
								float c = transform.eulerAngles.y + 31;
								Vector3 d = transform.eulerAngles;
								float ya;
								d.y = ya = c;
								Vector3 za;
								transform.eulerAngles = za = d;
								int xa1;
								int za2 = xa1 = 0;
								Vector3 za3 = transform.eulerAngles;
								float x;
								za3.x = x = za2;
								Vector3 xa;
								transform.eulerAngles = xa = za3;
								int yb;
								int yc = yb = 0;
								Vector3 za4 = transform.eulerAngles;
								float y2b;
								za4.z = y2b = yc;
								Vector3 xb;
								transform.eulerAngles = xb = za4;
							}
						}
						else if (sotti_num == 3)
						{
							transform.position = new Vector3(idle_transform_putter.transform.position.x, ball.transform.position.y - 1.5f, idle_transform_putter.transform.position.z);
							transform.LookAt(ball.transform);
							float e = transform.eulerAngles.y + 31;
							Vector3 f = transform.eulerAngles;
							float zb;
							f.y = zb = e;
							Vector3 zc;
							transform.eulerAngles = zc = f;
							int d1;
							int d2 = d1 = 0;
							Vector3 d3 = transform.eulerAngles;
							float zd;
							d3.x = zd = d2;
							Vector3 ze;
							transform.eulerAngles = ze = d3;
							int a1;
							int b2 = a1 = 0;
							Vector3 b3 = transform.eulerAngles;
							float zf;
							b3.z = zf = b2;
							Vector3 zg;
							transform.eulerAngles = zg = b3;
						}
					}
					if (GUI.Button(new Rect(255, 555, 205, 214), string.Empty, iron_btn))
					{
						print("iron_btn");
						if (PlayerPrefs.GetInt("sound") == 0)
							GetComponent<AudioSource>().PlayOneShot(mc);
						clubs.transform.GetChild(0).gameObject.SetActive(false);
						clubs.transform.GetChild(1).gameObject.SetActive(false);
						clubs.transform.GetChild(2).gameObject.SetActive(true);
						sotti_num = 2;
						sotti2 = true;
						sotti1 = false;
						if (sotti_num == 1 || sotti_num == 2)
						{
							if (shots == 0)
							{
								transform.position = new Vector3(idle_transform_banda.transform.position.x, ball.transform.position.y - 2, idle_transform_banda.transform.position.z);
							}
							else
							{
								transform.position = new Vector3(idle_transform_banda.transform.position.x, ball.transform.position.y - 1.5f, idle_transform_banda.transform.position.z);
								transform.LookAt(ball.transform);
								float g = transform.eulerAngles.y + 31;
								Vector3 h = transform.eulerAngles;
								float zh;
								h.y = zh = g;
								Vector3 zi;
								transform.eulerAngles = zi = h;
								int zj1;
								int zj2 = zj1 = 0;
								Vector3 zj3 = transform.eulerAngles;
								float zk;
								zj3.x = zk = zj2;
								Vector3 zj;
								transform.eulerAngles = zj = zj3;
								int zl1;
								int zl2 = zl1 = 0;
								Vector3 zl3 = transform.eulerAngles;
								float zl;
								zl3.z = zl = zl2;
								Vector3 zzm;
								transform.eulerAngles = zzm = zl3;
							}
						}
						else if (sotti_num == 3)
						{
							transform.position = new Vector3(idle_transform_putter.transform.position.x, ball.transform.position.y - 1.5f, idle_transform_putter.transform.position.z);
							transform.LookAt(ball.transform);
							float i = transform.eulerAngles.y + 31;
							Vector3 j = transform.eulerAngles;
							float zzm1;
							j.y = zzm1 = i;
							Vector3 zzm2;
							transform.eulerAngles = zzm2 = j;
							int zzm3;
							int zzm4 = zzm3 = 0;
							Vector3 zzm5 = transform.eulerAngles;
							float zzm6;
							zzm5.x = zzm6 = zzm4;
							Vector3 zzm7;
							transform.eulerAngles = zzm7 = zzm5;
							int zzm8;
							int zzm9 = zzm8 = 0;
							Vector3 zzm10 = transform.eulerAngles;
							float zzm11;
							zzm10.z = zzm11 = zzm9;
							Vector3 zzm12;
							transform.eulerAngles = zzm12 = zzm10;
						}
					}
					if (GUI.Button(new Rect(490, 555, 205, 214), string.Empty, putter_btn))
					{
						print("putter_btn");
						if (PlayerPrefs.GetInt("sound") == 0)
							GetComponent<AudioSource>().PlayOneShot(mc);
						clubs.transform.GetChild(0).gameObject.SetActive(true);
						clubs.transform.GetChild(1).gameObject.SetActive(false);
						clubs.transform.GetChild(2).gameObject.SetActive(false);
						sotti_num = 3;
						sotti2 = true;
						sotti1 = false;
						if (sotti_num == 1 || sotti_num == 2)
						{
							if (shots == 0)
							{
								transform.position = new Vector3(idle_transform_banda.transform.position.x, ball.transform.position.y - 2, idle_transform_banda.transform.position.z);
							}
							else
							{
								transform.position = new Vector3(idle_transform_banda.transform.position.x, ball.transform.position.y - 1.5f, idle_transform_banda.transform.position.z);
								transform.LookAt(ball.transform);
								float g = transform.eulerAngles.y + 31;
								Vector3 h = transform.eulerAngles;
								float n;
								h.y = n = g;
								Vector3 o;
								transform.eulerAngles = o = h;
								int p1;
								int n2 = p1 = 0;
								Vector3 o3 = transform.eulerAngles;
								float n4;
								o3.x = n4 = n2;
								Vector3 o5;
								transform.eulerAngles = o5 = o3;
								int p6;
								int n7 = p6 = 0;
								Vector3 o8 = transform.eulerAngles;
								float n9;
								o8.z = n9 = n7;
								Vector3 o10;
								transform.eulerAngles = o10 = o8;
							}
						}
						else if (sotti_num == 3)
						{
							transform.position = new Vector3(idle_transform_putter.transform.position.x, ball.transform.position.y - 1.5f, idle_transform_putter.transform.position.z);
							transform.LookAt(ball.transform);
							float i = transform.eulerAngles.y + 31;
							Vector3 j = transform.eulerAngles;
							float jj;
							j.y = jj = i;
							Vector3 kk;
							transform.eulerAngles = kk = j;
							int bb;
							int cc = bb = 0;
							Vector3 dd = transform.eulerAngles;
							float ee;
							dd.x = ee = cc;
							Vector3 ff;
							transform.eulerAngles = ff = dd;
							int gg;
							int hh = gg = 0;
							Vector3 ii = transform.eulerAngles;
							float jk;
							ii.z = jk = hh;
							Vector3 kl;
							transform.eulerAngles = kl = ii;
						}
					}
					// Marks whichever club model is active.
					if (clubs.transform.GetChild(1).gameObject.activeInHierarchy)
						GUI.DrawTexture(new Rect(170, 545, 50, 50), gunda);
					else if (clubs.transform.GetChild(2).gameObject.activeInHierarchy)
						GUI.DrawTexture(new Rect(405, 545, 50, 50), gunda);
					else if (clubs.transform.GetChild(0).gameObject.activeInHierarchy)
						GUI.DrawTexture(new Rect(640, 545, 50, 50), gunda);
				}
				else if (sotti2)
				{
					// Range picker: tick marks the current range, and choosing another sets
					// sotti_range and closes both pickers.
					GUI.DrawTexture(new Rect(-5, 540, 736, 265), cbgg);

					if (sotti_num == 1)
					{
						if (GUI.Button(new Rect(130, 555, 205, 214), string.Empty, wooden_btn))
						{
						}
						if (clubs.transform.GetChild(1).gameObject.activeInHierarchy && sotti_range == 0)
						{
							if (GUI.Button(new Rect(420, 570, 232, 51), string.Empty, tick))
							{
							}
						}
						else
						{
							if (GUI.Button(new Rect(420, 570, 232, 51), string.Empty, untick))
							{
								if (PlayerPrefs.GetInt("sound") == 0)
									GetComponent<AudioSource>().PlayOneShot(mc);
								sotti1 = false;
								sotti2 = false;
								sotti_range = 0;
							}
						}
						if (clubs.transform.GetChild(1).gameObject.activeInHierarchy && sotti_range == 1)
						{
							if (GUI.Button(new Rect(420, 639, 232, 51), string.Empty, tick))
							{
							}
						}
						else
						{
							if (GUI.Button(new Rect(420, 639, 232, 51), string.Empty, untick))
							{
								if (PlayerPrefs.GetInt("sound") == 0)
									GetComponent<AudioSource>().PlayOneShot(mc);
								sotti1 = false;
								sotti2 = false;
								sotti_range = 1;
							}
						}
						if (clubs.transform.GetChild(1).gameObject.activeInHierarchy && sotti_range == 2)
						{
							if (GUI.Button(new Rect(420, 708, 232, 51), string.Empty, tick))
							{
							}
						}
						else
						{
							if (GUI.Button(new Rect(420, 708, 232, 51), string.Empty, untick))
							{
								if (PlayerPrefs.GetInt("sound") == 0)
									GetComponent<AudioSource>().PlayOneShot(mc);
								sotti1 = false;
								sotti2 = false;
								sotti_range = 2;
							}
						}

						// The labels match the force rows in hit_power by sotti_range; tick and
						// untick use the same Rects.
						GUI.Label(new Rect(420, 570, 232, 51), "228 YD", lbls);
						GUI.Label(new Rect(420, 639, 232, 51), "250 YD", lbls);
						GUI.Label(new Rect(420, 708, 232, 51), "274 YD", lbls);
					}
					else if (sotti_num == 2)
					{
						if (GUI.Button(new Rect(130, 555, 205, 214), string.Empty, iron_btn))
						{
						}
						if (clubs.transform.GetChild(2).gameObject.activeInHierarchy && sotti_range == 0)
						{
							if (GUI.Button(new Rect(420, 570, 232, 51), string.Empty, tick))
							{
							}
						}
						else
						{
							if (GUI.Button(new Rect(420, 570, 232, 51), string.Empty, untick))
							{
								if (PlayerPrefs.GetInt("sound") == 0)
									GetComponent<AudioSource>().PlayOneShot(mc);
								sotti1 = false;
								sotti2 = false;
								sotti_range = 0;
							}
						}
						if (clubs.transform.GetChild(2).gameObject.activeInHierarchy && sotti_range == 1)
						{
							if (GUI.Button(new Rect(420, 639, 232, 51), string.Empty, tick))
							{
							}
						}
						else
						{
							if (GUI.Button(new Rect(420, 639, 232, 51), string.Empty, untick))
							{
								if (PlayerPrefs.GetInt("sound") == 0)
									GetComponent<AudioSource>().PlayOneShot(mc);
								sotti1 = false;
								sotti2 = false;
								sotti_range = 1;
							}
						}
						if (clubs.transform.GetChild(2).gameObject.activeInHierarchy && sotti_range == 2)
						{
							if (GUI.Button(new Rect(420, 708, 232, 51), string.Empty, tick))
							{
							}
						}
						else
						{
							if (GUI.Button(new Rect(420, 708, 232, 51), string.Empty, untick))
							{
								if (PlayerPrefs.GetInt("sound") == 0)
									GetComponent<AudioSource>().PlayOneShot(mc);
								sotti1 = false;
								sotti2 = false;
								sotti_range = 2;
							}
						}

						GUI.Label(new Rect(420, 570, 232, 51), "142 YD", lbls);
						GUI.Label(new Rect(420, 639, 232, 51), "170 YD", lbls);
						GUI.Label(new Rect(420, 708, 232, 51), "195 YD", lbls);
					}
					else if (sotti_num == 3)
					{
						if (GUI.Button(new Rect(130, 555, 205, 214), string.Empty, putter_btn))
						{
						}
						if (clubs.transform.GetChild(0).gameObject.activeInHierarchy && sotti_range == 0)
						{
							if (GUI.Button(new Rect(420, 570, 232, 51), string.Empty, tick))
							{
							}
						}
						else
						{
							if (GUI.Button(new Rect(420, 570, 232, 51), string.Empty, untick))
							{
								if (PlayerPrefs.GetInt("sound") == 0)
									GetComponent<AudioSource>().PlayOneShot(mc);
								sotti1 = false;
								sotti2 = false;
								sotti_range = 0;
							}
						}
						if (clubs.transform.GetChild(0).gameObject.activeInHierarchy && sotti_range == 1)
						{
							if (GUI.Button(new Rect(420, 639, 232, 51), string.Empty, tick))
							{
							}
						}
						else
						{
							if (GUI.Button(new Rect(420, 639, 232, 51), string.Empty, untick))
							{
								if (PlayerPrefs.GetInt("sound") == 0)
									GetComponent<AudioSource>().PlayOneShot(mc);
								sotti1 = false;
								sotti2 = false;
								sotti_range = 1;
							}
						}
						if (clubs.transform.GetChild(0).gameObject.activeInHierarchy && sotti_range == 2)
						{
							if (GUI.Button(new Rect(420, 708, 232, 51), string.Empty, tick))
							{
							}
						}
						else
						{
							if (GUI.Button(new Rect(420, 708, 232, 51), string.Empty, untick))
							{
								if (PlayerPrefs.GetInt("sound") == 0)
									GetComponent<AudioSource>().PlayOneShot(mc);
								sotti1 = false;
								sotti2 = false;
								sotti_range = 2;
							}
						}

						GUI.Label(new Rect(420, 570, 232, 51), "5.5 YD", lbls);
						GUI.Label(new Rect(420, 639, 232, 51), "8.5 YD", lbls);
						GUI.Label(new Rect(420, 708, 232, 51), "13 YD", lbls);
					}

					// Back returns to the club picker.
					if (GUI.Button(new Rect(0, 491, 116, 49), string.Empty, backu))
					{
						if (PlayerPrefs.GetInt("sound") == 0)
							GetComponent<AudioSource>().PlayOneShot(mc);
						sotti1 = true;
						sotti2 = false;
					}
				}
				else
				{
					if (pb_show)
					{
						GUI.DrawTexture(new Rect(1250, 270, 13, 332), pbbg);
						// Negative height draws upward from y 602. At the 1.36 maximum, -244.11765
						// × 1.36 ≈ -332, filling the 332 px background.
						GUI.DrawTexture(new Rect(1250, 602, 13, -244.11765f * power_factor), pbpb);
					}

					if (GUI.Button(new Rect(603, 3, 74, 70), string.Empty, pause))
					{
						if (PlayerPrefs.GetInt("sound") == 0)
							GetComponent<AudioSource>().PlayOneShot(mc);
						Camera.main.gameObject.SendMessage("umar_button", "pause_btn");
						isgp = true;
						gameObject.SendMessage("pausedAds");
					}
					if (sotti_num == 1)
					{
						if (GUI.Button(new Rect(30, 598, 212, 212), string.Empty, sotti111))
						{
							print("sotti111");
							// Choosing a club near the green on hole 1 or 2 dismisses the balloon.
							if ((hole == 0 || hole == 1) && !(distance >= 195))
								showDialogBalloon = false;
							if (PlayerPrefs.GetInt("sound") == 0)
								GetComponent<AudioSource>().PlayOneShot(mc);
							sotti1 = true;
						}
						if (sotti_range == 0)
							GUI.Label(new Rect(25, 758, 212, 50), "228 YD", sotti_text);
						else if (sotti_range == 1)
							GUI.Label(new Rect(25, 758, 212, 50), "250 YD", sotti_text);
						else if (sotti_range == 2)
							GUI.Label(new Rect(25, 758, 212, 50), "274 YD", sotti_text);
					}
					else if (sotti_num == 2)
					{
						if (GUI.Button(new Rect(30, 598, 212, 212), string.Empty, sotti222))
						{
							if ((hole == 0 || hole == 1) && !(distance >= 195))
								showDialogBalloon = false;
							if (PlayerPrefs.GetInt("sound") == 0)
								GetComponent<AudioSource>().PlayOneShot(mc);
							sotti1 = true;
						}
						if (sotti_range == 0)
							GUI.Label(new Rect(25, 758, 212, 50), "142 YD", sotti_text);
						else if (sotti_range == 1)
							GUI.Label(new Rect(25, 758, 212, 50), "170 YD", sotti_text);
						else if (sotti_range == 2)
							GUI.Label(new Rect(25, 758, 212, 50), "195 YD", sotti_text);
					}
					else if (sotti_num == 3)
					{
						if (GUI.Button(new Rect(30, 598, 212, 212), string.Empty, sotti333))
						{
							if ((hole == 0 || hole == 1) && !(distance >= 195))
								showDialogBalloon = false;
							if (PlayerPrefs.GetInt("sound") == 0)
								GetComponent<AudioSource>().PlayOneShot(mc);
							sotti1 = true;
						}
						if (sotti_range == 0)
							GUI.Label(new Rect(25, 758, 212, 50), "5.5 YD", sotti_text);
						else if (sotti_range == 1)
							GUI.Label(new Rect(25, 758, 212, 50), "8.5 YD", sotti_text);
						else if (sotti_range == 2)
							GUI.Label(new Rect(25, 758, 212, 50), "13 YD", sotti_text);
					}
					// Returns true while held; power_timer reaches 1 after 4 s of held time and
					// power_factor goes from 0 to 1.36.
					if (GUI.RepeatButton(new Rect(1087, 600, 173, 198), string.Empty, sbtn))
					{
						atom = false;
						assar = false;
						startPos = Input.mousePosition;
						pb_show = true;
						if (!inc_dec)
						{
							power_timer += Time.deltaTime / 4;
							power_factor = Mathf.Lerp(0, 1.36f, power_timer);
							// Lerp clamps t, so this equality holds exactly once the timer passes
							// 1.
							if (power_factor == 1.36f)
							{
								power_timer = 0;

								inc_dec = true;
							}
						}
					}
					else if (Event.current.type == EventType.Repaint && !atom)
					{
						atom = true;
						StartCoroutine("aanti");
						pb_show = false;
						endPos = Input.mousePosition;
						// Scales the bar into hit_power's multiplier: full bar 1.36 gives 5.032.
						uni_power_factor = power_factor * 3.7f;
						power_timer = 0;
						power_factor = 0;
						amb_chuppo = -3;
						inc_dec = false;
						action();
					}
					if (hint_show)
					{
						GUI.DrawTexture(new Rect(208, 756, 897, 23), hint_bg);
						GUI.DrawTexture(new Rect(208, 756, 897, 23), hints[htt]);
					}
					GUI.DrawTexture(new Rect(1280 - overall.width, 0, overall.width, overall.height), overall);
					if (wind_dir)
						GUI.DrawTexture(new Rect(1280 - (wind_rite.width + 50), 144, wind_rite.width, wind_rite.height), wind_rite);
					else
						GUI.DrawTexture(new Rect(1280 - (wind_rite.width + 50), 144, wind_rite.width, wind_rite.height), wind_left);
					GUI.Label(new Rect(1005, 205, 400, 60), wind.ToString("F1") + " MPH", wind_style);
					GUI.Label(new Rect(838, 92, 400, 100), shots.ToString(), parhole_style);
					GUI.Label(new Rect(935, 92, 400, 60), par_num.ToString(), parhole_style);
					GUI.Label(new Rect(1040, 92, 400, 60), (hole + 1).ToString(), parhole_style);
					// Two scales: at 180 or less, 150 units reads 10.0 YD; beyond it, 500 units
					// reads 200.0 YD.
					if (distance <= 180)
						GUI.Label(new Rect(1150, 92, 400, 60), (distance / 15).ToString("F1") + " YD", parhole_style);
					else
						GUI.Label(new Rect(1150, 92, 400, 60), (distance / 2.5f).ToString("F1") + " YD", parhole_style);

					GUI.DrawTexture(new Rect(890, 3, wstatus.width, wstatus.height), wstatus);
					if (weather_num == 0)
						GUI.DrawTexture(new Rect(900 + wstatus.width, -3, weather1.width, weather1.height), weather1);
					else if (weather_num == 1)
						GUI.DrawTexture(new Rect(900 + wstatus.width, -3, weather2.width, weather2.height), weather2);
					else
						GUI.DrawTexture(new Rect(900 + wstatus.width, -3, weather3.width, weather3.height), weather3);

					GUI.DrawTexture(new Rect(910, 40, gname.width, gname.height), gname);
					if (Application.loadedLevelName.Equals("par3"))
						GUI.DrawTexture(new Rect(915 + gname.width, 35, ground_icon3_small.width, ground_icon3_small.height), ground_icon3_small);
					else if (Application.loadedLevelName.Equals("par4"))
						GUI.DrawTexture(new Rect(915 + gname.width, 35, ground_icon2_small.width, ground_icon2_small.height), ground_icon2_small);
					else if (Application.loadedLevelName.Equals("par5"))
						GUI.DrawTexture(new Rect(915 + gname.width, 35, ground_icon1_small.width, ground_icon1_small.height), ground_icon1_small);
					GUI.DrawTexture(new Rect(10, -10, banda_tasveer.width, banda_tasveer.height), banda_tasveer);
					GUI.Label(new Rect(banda_tasveer.width, -10, 300, banda_tasveer.height), controller.naam, naams);
					GUI.Label(new Rect(10, 135, banda_tasveer.width, 100), "Score : " + tscore, wg_style);

					GUI.DrawTexture(new Rect(0, 200, ccash.width, ccash.height), ccash);
					GUI.Label(new Rect(70, 241, 400, 60), PlayerPrefs.GetInt("cash") + "$", parhole_style);
				}
			}
			else if (state == game_state.tee_put || state == game_state.prepare)
				GUI.DrawTexture(new Rect(640 - wait_text.width / 2, 700 - wait_text.height, wait_text.width, wait_text.height), wait_text);

			// Score card, score word and penalty popup are drawn in any non-paused state, over the
			// HUD.
			if (show_score)
				score_show();
			
			if (show_shashka)
				shashka_show();

			if (show_panga)
			{
				// Cleared before spawning so the popup is made once, not on each GUI pass.
				show_panga = false;
				panga_show();
			}
		}
	}

	/// <summary>
	/// Re-enables idle repositioning in Update 1 s after a swing is released.
	/// </summary>
	public IEnumerator aanti()
	{
		yield return new WaitForSeconds(1);
		assar = true;
	}
}
