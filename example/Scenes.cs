// The game's scenes, built in code as Unity would load them: their objects, components and the values set in the
// editor. Art and sounds are not here: every asset field a scene leaves unset gets a blank placeholder named after it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
	/// <summary>
	/// Every object built for the current scene, hidden ones and prefab originals included, so
	/// Placeholders can fill their scripts' asset fields; Build starts it afresh.
	/// </summary>
	static List<GameObject> made;

	/// <summary>
	/// Engine.LoadScene calls this through SceneLoader. An unknown name logs and leaves the scene
	/// empty. Placeholders runs last so it fills only the fields the scene code left null.
	/// </summary>
	public static void Build(string name)
	{
		made = new List<GameObject>();
		if (name == "menu") Menu();
		else if (name == "help") Help();
		else if (name == "par3" || name == "par4" || name == "par5") Course(name);
		else Debug.Log("no scene named " + name);
		Placeholders();
	}

	static GameObject Make(string name, GameObject parent = null, float x = 0, float y = 0, float z = 0)
	{
		var g = new GameObject(name);
		made.Add(g);
		if (parent != null) g.transform.parent = parent.transform;
		g.transform.localPosition = new Vector3(x, y, z);
		return g;
	}

	static GameObject Shown(string name, GameObject parent, float x = 0, float y = 0, float z = 0)
	{
		var g = Make(name, parent, x, y, z);
		// The renderer starts with no sprite, and Placeholders does not fill it, as it only scans
		// MonoBehaviour fields.
		g.AddComponent<SpriteRenderer>();
		return g;
	}

	static GameObject Hidden(GameObject g)
	{
		// Engine.Enable skips inactive objects at load, so scripts under a hidden object get no
		// Awake then.
		g.SetActive(false);
		return g;
	}

	static GameObject MainCamera(float x, float y, float z)
	{
		var cam = Make("Main Camera", null, x, y, z);
		cam.tag = "MainCamera";
		cam.AddComponent<Camera>();
		cam.AddComponent<AnalyticsService>();
		return cam;
	}

	static void Menu()
	{
		MainCamera(0, 1, -10);
		var holder = Make("menu");
		var m = holder.AddComponent<menu>();
		holder.AddComponent<AudioSource>();
		holder.AddComponent<RateU>();
		holder.AddComponent<AdService>();
		holder.AddComponent<AnalyticsService>();

		// Child 0 wears the zanani materials, child 1 the banda ones; the renderers share them with the menu.
		m.characters = Hidden(Make("characters", null, 1900));
		foreach (var who in new[] { "zanani", "banda" })
		{
			var body = Make(who, m.characters);
			foreach (var part in new[] { "topi", "shirt", "pant", "juti" })
			{
				var mat = new Material { name = who + "_" + part };
				// Stores the material in the menu field of the same name, such as zanani_topi;
				// GetField gives null for a name menu lacks, and SetValue then throws.
				typeof(menu).GetField(mat.name).SetValue(m, mat);
				Make(part, body).AddComponent<Renderer>().material = mat;
			}
		}
		m.background = Shown("background", null);

		m.menuPanel = Make("menuPanel");
		foreach (var call in new[] { "Play", "MoreGames", "MGames", "RateUs", "MusicOnOf", "SoundOnOf", "HintOnOf", "HelpButton", "aaho" })
			Make(call, m.menuPanel).AddComponent<Button>().onClick.AddListener(() => holder.SendMessage(call));
		m.soundOn = Shown("sound_on", m.menuPanel);
		m.soundOff = Shown("sound_off", m.menuPanel);
		m.musicOn = Shown("music_on", m.menuPanel);
		m.musicOff = Shown("music_off", m.menuPanel);
		m.hintOn = Shown("hint_on", m.menuPanel);
		m.hintOff = Shown("hint_off", m.menuPanel);
	}

	/// <summary>
	/// Index k of this list is tee k; the character at index 3 is the par, so "par4_2"[3] is '4'.
	/// </summary>
	static readonly string[] tees = { "par3_1", "par4_1", "par5_1", "par3_2", "par4_2", "par5_2", "par3_3", "par4_3", "par5_3" };

	// The tees that game_helper sends to flag1 on par5; every tee on par3 and par4 plays to flag1.
	static readonly string[] flag1_tees = { "par3_1", "par3_2", "par3_3", "par4_2", "par5_1", "par5_3" };

	static GameObject Trigger(string tag, GameObject parent, Vector3 at, Vector3 size)
	{
		var g = Make(tag, parent, at.x, at.y, at.z);
		// The name doubles as the tag that ball_script tests in OnTriggerEnter.
		g.tag = tag;
		var box = g.AddComponent<BoxCollider>();
		// A body enters the box when its position lies within half of size of the centre on every
		// axis.
		box.isTrigger = true;
		box.size = size;
		return g;
	}

	// A green with its flag and hole, a pond that a weak shot from the third par 3 finds, and out-of-bounds slabs
	// all round, 120 behind the flag and 800 to each side.
	static GameObject Green(string name, float x, out GameObject flag, out GameObject point)
	{
		var green = Make(name, null, x);
		flag = Shown(name == "green1" ? "flag1" : "flag2", green);
		point = Make(name == "green1" ? "point1" : "point2", green, 0, 0, 12);
		Trigger("hole", green, Vector3.zero, new Vector3(6, 2, 6));

		// The pond is centred 150 to the right of and 330 short of the green, 160 across.
		var water = Trigger("water", null, new Vector3(x + 150, 0, -330), new Vector3(160, 6, 160));
		water.AddComponent<Renderer>().material = new Material { name = "water" };
		water.AddComponent<UVScroller_water>();

		var size_x = new Vector3(2400, 2000, 400);
		var size_z = new Vector3(400, 2000, 2100);
		// The back slab spans z 120 to 520 and the side slabs 800 to 1200 either side of the
		// green's x; the front one spans z −2050 to −1650.
		Trigger("out", null, new Vector3(x, 0, 320), size_x);
		Trigger("out", null, new Vector3(x, 0, -1850), size_x);
		Trigger("out", null, new Vector3(x - 1000, 0, -600), size_z);
		Trigger("out", null, new Vector3(x + 1000, 0, -600), size_z);
		return green;
	}

	static void Course(string name)
	{
		var cam = MainCamera(0, 20, -100);
		var aim = cam.AddComponent<AutoAim>();

		var golfer = Make("banda");
		var anim = golfer.AddComponent<Animator>();
		// The first state added becomes current, so the golfer starts in tee_up, whose ball_ins
		// curve rises over 5 s; each other state starts when its bool is set.
		anim.AddState("tee_up", "tee_up", "ball_ins", 5);
		anim.AddState("prepare", "prepare");
		anim.AddState("idle", "idle");
		anim.AddState("shot", "shot", "value", 1.2f);
		anim.AddState("chip_shot", "chip_shot", "value", 1);
		anim.AddState("p_shot", "p_shot", "value", 0.8f);
		foreach (var s in new[] { "pre_put", "victory", "v2", "my_bad", "bad2" }) anim.AddState(s, s);
		var b = golfer.AddComponent<banda>();
		golfer.AddComponent<AudioSource>();
		golfer.AddComponent<AdService>();
		b.auto_aim = aim;

		var ctrl = Make("controller");
		var c = ctrl.AddComponent<controller>();
		ctrl.AddComponent<AudioSource>();
		ctrl.AddComponent<AnalyticsService>();
		c.mail = Shown("mail", ctrl);
		c.vin = Shown("vin", ctrl);

		b.club_bag = Make("club_bag", golfer);
		for (int set = 1; set <= 3; set++)
		{
			var clubs = Make("club_set" + set, b.club_bag);
			foreach (var club in new[] { "putter", "wood", "iron" }) Shown(club + set, clubs);
		}
		b.gaind = Shown("tee_ball", golfer, 1, 1, 0);

		var ball = Shown("ball", null);
		var body = ball.AddComponent<Rigidbody>();
		body.mass = 2;
		// While frozen the ball is skipped by Physics, and ball_script reports no stop until a
		// script sets constraints to None.
		body.constraints = RigidbodyConstraints.FreezeAll;
		ball.AddComponent<ball_script>();
		// Taken out of the scene; only copies made from it take part in play.
		b.ball_pre = Engine.Prefab(ball);

		var green1 = Green("green1", 0, out b.flag1, out b.point1);
		var green2 = Green("green2", 3000, out b.flag2, out b.point2);
		for (int k = 0; k < 9; k++)
		{
			// On par5, tees not in flag1_tees play to green2 at x 3000; both greens are built in
			// every course.
			var flag = name == "par5" && !flag1_tees.Contains(tees[k]) ? green2 : green1;
			float d = tees[k][3] == '3' ? 500 : tees[k][3] == '4' ? 820 : 1150;
			// Tees fan out from −40° for k = 0 to +40° for k = 8: par3_2, with k = 3, gets a =
			// −10° and d = 500, so it sits at x ≈ flag x − 87, z ≈ −492.
			float a = (-40 + 10 * k) * Mathf.Deg2Rad;
			var tee = Make(tees[k], null, flag.transform.position.x + d * Mathf.Sin(a), 0, -d * Mathf.Cos(a));
			b.hole_trans[k] = tee;
			var stand = Make("stand" + (k + 1), tee, 3, 0, 0);
			stand.transform.LookAt(flag.transform);
			b.banda_tee_pos[k] = stand.transform;
		}

		b.kaala_plane = Make("kaala_plane", cam, 0, 0, 1);
		b.kaala_plane.AddComponent<Renderer>().material = new Material { name = "kaala", color = new Color(0, 0, 0, 0) };

		b.teer = Shown("teer", null);
		b.teer.AddComponent<teer>();
		b.idle_transform_banda = Make("idle_transform_banda", b.teer, 4, 0, 0);
		b.idle_transform_putter = Make("idle_transform_putter", b.teer, 3, 0, 0);
		// Beside the ball as the putting view first frames it: 70 behind and 35 above, looking at it.
		b.preputt = Make("preputt", cam, 4, 0, 78.3f);

		var display = Make("panga_display", null, 0, 100, 0);
		display.AddComponent<Camera>();
		var text = Make("text", display);
		text.AddComponent<TextMesh>();
		text.AddComponent<umar_text>();
		// The display, its camera and text become a prefab; umar_text on a copy destroys that copy
		// 3 seconds after its text is set.
		b.panga_display = Engine.Prefab(display);
		b.con_display = Engine.Prefab(Shown("con_display", null));
		// Hidden at load, so it appears only once a script activates it.
		b.dialogBalloon = Hidden(Shown("dialog_balloon", null));
	}

	static void Help()
	{
		MainCamera(0, 5, -15);
		var golfer = Make("banda", null, -3, 0, 0);
		var anim = golfer.AddComponent<Animator>();
		anim.AddState("idle", "idle");
		anim.AddState("shot", "shot", "value", 1.2f);
		var h = golfer.AddComponent<helping_help>();
		h.ball = Shown("ball", null);
		// Its constraints stay None, so unlike the course ball Physics moves it from the first
		// frame.
		h.ball.AddComponent<Rigidbody>().mass = 2;

		var hand = Shown("hand", null, 4, 0, 0);
		var hint = hand.AddComponent<help_anim_controller>();
		hint.text_ = Shown("text", hand, 2, 0, 0);
	}

	static readonly Type[] assets = { typeof(Texture), typeof(Sprite), typeof(AudioClip), typeof(Material), typeof(GUIStyle) };

	static object Placeholder(Type t, string name)
	{
		if (t == typeof(GUIStyle)) return new GUIStyle { name = name };
		if (t == typeof(Texture)) t = typeof(Texture2D);
		// A bare Texture becomes a 128 by 128 Texture2D; every other type needs a public
		// parameterless constructor for Activator.
		var asset = (UnityEngine.Object)(t == typeof(Texture2D) ? new Texture2D(128, 128) : Activator.CreateInstance(t));
		asset.name = name;
		return asset;
	}

	static void Placeholders()
	{
		// Scans the public instance fields of every script on the made objects; a null field gets
		// a placeholder named after it, and an existing array has each null entry filled, named
		// like clips[2].
		foreach (var script in made.SelectMany(g => g.GetComponents<MonoBehaviour>()))
			foreach (var f in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
			{
				var type = f.FieldType.IsArray ? f.FieldType.GetElementType() : f.FieldType;
				if (!assets.Contains(type)) continue;
				if (f.GetValue(script) is Array list)
				{
					for (int i = 0; i < list.Length; i++)
						if (list.GetValue(i) == null) list.SetValue(Placeholder(type, $"{f.Name}[{i}]"), i);
				}
				else if (f.GetValue(script) == null) f.SetValue(script, Placeholder(type, f.Name));
			}
	}
}
