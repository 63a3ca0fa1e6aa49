// Part of the host, which plays the engine's player: the build's scenes, built in code as their
// scene files would hold them, with blank placeholder art and sounds.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The build's scenes in build order; each builds its objects and sets the fields that the scene
/// would set.
/// </summary>
public static class Scenes
{
	/// <summary>The placeholder skin: 94 blank styles, each named by its index.</summary>
	static readonly GUISkin skin = new GUISkin { customStyles = Enumerable.Range(0, 94).Select(i => new GUIStyle { name = i.ToString() }).ToArray() };

	public static void Register()
	{
		// The order of these calls is the build order: menu is scene 0, ModeScene 2, countryselect
		// 3, 1.Shoot 4 and gklevel 8. Loading by name takes the first entry whose name matches.
		// Each delegate runs after the old objects are cleared and before Awake is sent, so every
		// field set here is in place by Awake.
		Engine.scenes.Add(("menu", Menu));
		// Each IMGUI script gets the one shared skin, whose style names are their indices, so a
		// look line such as Label 93 shows which custom style a control drew with.
		Engine.scenes.Add(("StartScene", () => Add<StartScene>("StartScene").skin = skin));
		Engine.scenes.Add(("ModeScene", ModeScene));
		Engine.scenes.Add(("countryselect", () => Add<PurchasingMenu>("PurchasingMenu").skin = skin));
		Engine.scenes.Add(("1.Shoot", () => { Add<TimeAttackMode>("TimeAttackMode").skin = skin; Pitch(); }));
		Engine.scenes.Add(("1.Shoot arcade", () => { Add<ArcadeMode>("ArcadeMode").skin = skin; Pitch(); }));
		Engine.scenes.Add(("1.Shoot _dontmiss", () => { Add<DontMissTimer>("DontMissTimer").skin = skin; Pitch(); }));
		Engine.scenes.Add(("1.Shoot _timer", () => { Add<OnlyTimeAttack>("OnlyTimeAttack").skin = skin; Pitch(); }));
		Engine.scenes.Add(("gklevel", () =>
		{
			Add<GoolKeeperLevelResistence>("GoolKeeperLevelResistence").skin = skin;
			Add<GameBackMenu>("GameBackMenu");
		}));
	}

	/// <summary>
	/// The new GameObject adds itself to the engine's object list, so the returned component is at
	/// once findable by that object's name.
	/// </summary>
	static T Add<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();

	static Button Button(string name, Action onClick, string tag = "Untagged")
	{
		Button button = Add<Button>(name);
		button.gameObject.tag = tag;
		button.onClick = onClick;
		return button;
	}

	static void Menu()
	{
		MyMenu menu = Add<MyMenu>("MyMenu");
		menu.Panel2 = Add<RectTransform>("Panel2");
		menu.Panel2.gameObject.AddComponent<Animator>();
		Button("play", menu.Play);
		Button("rate", menu.Rate);
		Button("more", menu.More);
		Button("ad1", menu.ad1);
		Button("ad2", menu.ad2);
		Button("ad3", menu.ad3);
		Button("fb", menu.fb);
		Button("twitter", menu.twitter);
		Button("yes", menu.yes);
		Button("no", menu.no);
		// FindGameObjectWithTag compares tags as exact strings, so "on" and "offf" must stay
		// exactly as given.
		Button("soundon", menu.soundon, "on");
		Button("soundoff", menu.soundoff, "offf");
	}

	static void ModeScene()
	{
		GameMode mode = Add<GameMode>("GameMode");
		Button("ch", mode.Chanellenge);
		// These three start locked: press then runs a frame without calling onClick, and look
		// reports them as button locked.
		Button("ar", mode.Aracade).interactable = false;
		Button("do", mode.donnotmiss).interactable = false;
		Button("tim", mode.timeattacke).interactable = false;
		mode.lock1 = new GameObject("lock1");
		mode.lock2 = new GameObject("lock2");
		mode.lock3 = new GameObject("lock3");
		// loading starts inactive, so GameObject.Find and look skip it until something calls
		// SetActive(true) on it.
		mode.loading = new GameObject("loading");
		mode.loading.SetActive(false);
	}

	/// <summary>The pitch that the four shooting scenes share.</summary>
	static void Pitch()
	{
		MyGoalKeeprLevel keeperLevel = Add<MyGoalKeeprLevel>("MyGoalKeeprLevel");
		keeperLevel.skin = skin;
		keeperLevel.s2 = new GameObject("notice");

		Text hint = Add<Text>("hint");
		hint.gameObject.tag = "p1";
		hint.text = "Swipe to shoot";
		hint.gameObject.AddComponent<AudioSource>();
		hint.gameObject.AddComponent<AutoTypeText>().sound = new AudioClip { name = "typing" };
		// Pressing hint runs m_disable of the DisableObject added on the same object.
		hint.gameObject.AddComponent<Button>().onClick = hint.gameObject.AddComponent<DisableObject>().m_disable;

		GoalKeeperLevel keeper = Add<GoalKeeperLevel>("goalkeeper");
		keeper.gameObject.tag = "gk";
		keeper.transform.position = new Vector3(0, 0, 10);
		MoveAround move = keeper.gameObject.AddComponent<MoveAround>();
		move.target_one = new GameObject("post1").transform;
		move.target_one.position = new Vector3(-3, 0, 10);
		move.target_two = new GameObject("post2").transform;
		move.target_two.position = new Vector3(3, 0, 10);
		move.speed = 2;
		activegoalkeepr keeperOff = Add<activegoalkeepr>("keeperoff");
		keeperOff.gameObject.AddComponent<Button>().onClick = keeperOff.m_disable;

		// Shoot reads its Rigidbody in Start, which is sent only on the first frame after the
		// build, so the Rigidbody added next is there in time. The host's hit command takes this
		// object's Collider as the trigger argument.
		GameObject ball = Add<Shoot>("ball").gameObject;
		ball.AddComponent<Rigidbody>();
		ball.AddComponent<Collider>();
		ball.AddComponent<AudioSource>();

		Add<MyShootCalculator>("line");
		// Only the net and target10 get their AudioSource stored in the ad field. crowd_goal and
		// crowd_out are the names a sound line prints.
		MyNewFootbalScript net = Add<MyNewFootbalScript>("net");
		net.ad = net.gameObject.AddComponent<AudioSource>();
		net.clip_one = new AudioClip { name = "crowd_goal" };
		MissedCount miss = Add<MissedCount>("out");
		miss.gameObject.AddComponent<AudioSource>();
		miss.clip_two = new AudioClip { name = "crowd_out" };
		Score10 target10 = Add<Score10>("target10");
		target10.ad = target10.gameObject.AddComponent<AudioSource>();
		Add<Score30>("target30");
		Add<Score50>("target50");
		Add<Score60>("target60");
		Add<Score90>("target90");
		Add<ScoreFlash>("ScoreFlash").skin = skin;
		// DemoShoot shows or hides this wall on every Update from the static iswall, which
		// outlives scene loads within one host process.
		Add<DemoShoot>("DemoShoot").wall = new GameObject("wall");
		Add<SongTimer>("ring").gameObject.AddComponent<LineRenderer>();
	}
}
