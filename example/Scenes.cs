// The host's part: builds the three scenes Unity would load (PreGame, Menu, Game) out of blank
// placeholder objects that carry the names, components, prefabs and button handlers the scripts use.
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.EventSystems;

/// <summary>
/// Each Build method creates its scene's objects fresh when Engine calls it; names matter because
/// the click command looks objects up with GameObject.Find.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Program's Engine.Start("PreGame") depends on the first of these names.
	/// </summary>
	public static void Register()
	{
		Engine.RegisterScene("PreGame", BuildPreGame);
		Engine.RegisterScene("Menu", BuildMenu);
		Engine.RegisterScene("Game", BuildGame);
	}

	static GameObject Obj(string name, Transform parent = null)
	{
		var go = new GameObject(name);
		if (parent != null)
		{
			// worldPositionStays false keeps the child's local values as set instead of adjusting
			// them to the parent.
			go.transform.SetParent(parent, false);
		}
		return go;
	}

	static T Add<T>(string name, Transform parent = null) where T : Component
	{
		return Obj(name, parent).AddComponent<T>();
	}

	static Button Btn(string name, Transform parent, UnityAction onClick)
	{
		var button = Add<Button>(name, parent);
		// The handler is wired here, so click NAME reaches it through onClick.Invoke.
		button.onClick.AddListener(onClick);
		return button;
	}

	// Takes the object out of the scene, as a prefab asset.
	static T Prefab<T>(T c) where T : Component
	{
		Engine.Prefab(c.gameObject);
		return c;
	}

	// A one-shot effect: DestroyOneShotParticleSystem with a short child ParticleSystem.
	static Transform Effect(string name)
	{
		var go = Obj(name);
		go.AddComponent<DestroyOneShotParticleSystem>();
		Add<ParticleSystem>("Particles", go.transform).duration = 0.5f;
		return Prefab(go.transform);
	}

	// A level button prefab for Menu: 160 x 160, a Button and a child Text.
	static RectTransform LevelBtn(string name)
	{
		var rect = Add<RectTransform>(name);
		rect.sizeDelta = new Vector2(160, 160);
		rect.gameObject.AddComponent<Button>();
		Add<Text>("Text", rect);
		return Prefab(rect);
	}

	// What Menu and Game share: the main camera, EventSystem and the objects Transition finds.
	static void Common(Vector3 cameraPosition, Quaternion cameraRotation)
	{
		var cam = Add<Camera>("Main Camera");
		cam.gameObject.tag = "MainCamera";
		cam.transform.position = cameraPosition;
		cam.transform.rotation = cameraRotation;
		Add<EventSystem>("EventSystem");
		Obj("TransitionIn");
		Obj("TransitionOut");
		Obj("GoldEffect");
	}

	static void BuildPreGame()
	{
		Add<PreGame>("PreGame");
		var sounds = Add<Sounds>("Sounds");
		sounds.gameObject.AddComponent<AudioSource>();
		// Three AudioSources on one object, in this order: one with no clip, then MusicMenu, then
		// MusicGame.
		sounds.gameObject.AddComponent<AudioSource>().clip = AudioClip.Create("MusicMenu");
		sounds.gameObject.AddComponent<AudioSource>().clip = AudioClip.Create("MusicGame");
		// Every public AudioClip field of Sounds gets a clip named after the field, so a new clip
		// field is filled with no change here.
		foreach (var field in typeof(Sounds).GetFields())
		{
			if (field.FieldType == typeof(AudioClip))
			{
				field.SetValue(sounds, AudioClip.Create(field.Name));
			}
		}
		Add<Achievements>("Achievements");
		Add<SignIn>("SignIn");
		Add<PlayGamesSaveGame>("PlayGamesSaveGame");
		Add<Inapp>("Inapp");
		Add<AdmobInterstitial>("AdmobInterstitial");
		// The IrisWipeCamera is built, taken out of the scene as a prefab, then handed to
		// Transition.
		Add<Transition>("Transition").irisWipeCamera = Prefab(Add<Camera>("IrisWipeCamera"));
	}

	static void BuildMenu()
	{
		Common(new Vector3(0, 0, -10), Quaternion.identity);
		var canvas = Add<Canvas>("Canvas").transform;
		var menu = canvas.gameObject.AddComponent<Menu>();
		menu.hSpace = 20;
		menu.vSpace = 20;
		menu.buttonStartY = 300;
		menu.unavailableBtn = LevelBtn("UnavailableBtn");
		menu.availableBtn = LevelBtn("AvailableBtn");
		menu.silverBtn = LevelBtn("SilverBtn");
		menu.goldBtn = LevelBtn("GoldBtn");
		menu.panel = Prefab(Add<RectTransform>("Panel"));
		menu.packNumber = Add<RectTransform>("PackNumber");
		Add<Text>("Text", menu.packNumber);
		// Prefab is called only after the Text child is added, so the prefab includes it;
		// menu.packNumber keeps referring to the same object.
		Prefab(menu.packNumber);
		menu.openPack = Effect("OpenPack");

		Btn("Next", canvas, menu.OnNextClicked);
		Btn("Previous", canvas, menu.OnPreviousClicked);
		var info = Add<RectTransform>("MenuInfoPanel", canvas);
		// MenuInfoPanel is added to the info panel and its handler becomes PriletoLink's onClick.
		Btn("PriletoLink", info, info.gameObject.AddComponent<MenuInfoPanel>().OnPriletoLinkClicked);
		Btn("OptionsBtn", canvas, menu.OnOptionsClicked);
		Btn("AchievementsBtn", canvas, menu.OnGameCenterClicked);

		var optionsCanvas = Add<Canvas>("CanvasOptions");
		// The options canvas starts disabled, so clicks on its buttons and MuteToggle are refused
		// until something enables it.
		optionsCanvas.enabled = false;
		var options = optionsCanvas.gameObject.AddComponent<Options>();
		var o = optionsCanvas.transform;
		Btn("RemoveAds", o, options.OnNoAdsClicked);
		Btn("OptionsClose", o, options.OnCloseClicked);
		Btn("OptionsAchievements", o, options.OnAchievementsClicked);
		var toggle = Add<Toggle>("MuteToggle", o);
		var muteBtn = toggle.gameObject.AddComponent<MuteBtn>();
		// The new value is dropped; MuteBtn.OnToggle runs on every change.
		toggle.onValueChanged.AddListener(on => muteBtn.OnToggle());
	}

	static void BuildGame()
	{
		// Game's camera sits 10 units up, turned 90 degrees about x so it looks straight down.
		Common(new Vector3(0, 10, 0), Quaternion.Euler(90, 0, 0));
		var main = Add<Main>("Main");
		main.tutorial = Prefab(Obj("Tutorial").transform);
		main.duckRollAnim = Effect("DuckRollAnim");
		main.explosionAnim = Effect("ExplosionAnim");
		main.lavaBurp = Effect("LavaBurp");
		main.olmecDoorBlink = Effect("OlmecDoorBlink");
		main.bigShakeDuration = 0.5f;
		main.bigShakeStrength = new Vector3(0.5f, 0.5f, 0.5f);
		main.bigShakeVibrato = 10;
		main.bigShakeRandomness = 90;
		main.smallShakeDuration = 0.2f;
		main.smallShakeStrength = new Vector3(0.1f, 0.1f, 0.1f);
		main.smallShakeVibrato = 10;
		main.smallShakeRandomness = 90;

		var builder = Add<LevelBuilder>("LevelBuilder");
		// Every public Transform field of LevelBuilder gets a blank prefab named after it; hero
		// alone gets a Duck child with an Animator.
		foreach (var field in typeof(LevelBuilder).GetFields())
		{
			if (field.FieldType == typeof(Transform))
			{
				var block = Obj(field.Name).transform;
				if (field.Name == "hero")
				{
					Add<Animator>("Duck", block);
				}
				field.SetValue(builder, Prefab(block));
			}
		}

		var canvas = Add<Canvas>("Canvas").transform;
		canvas.gameObject.AddComponent<InGameUi>();
		// Score is both a Button calling OnScoreClick and the holder of the Score component and
		// its Text.
		var score = Btn("Score", canvas, main.OnScoreClick).gameObject;
		score.AddComponent<Score>();
		Add<Text>("Text", score.transform);
		// No Button here, so click DuckRollBtn prints "is not a button".
		Obj("DuckRollBtn", canvas);
		Btn("MenuBtn", canvas, main.OnGoToMenuClicked);
		Btn("RestartBtn", canvas, main.OnResetClicked);
		// NextBtn and NextBtnFree share OnSkipLevelClicked; only NextBtn carries SkipBtn.
		Btn("NextBtn", canvas, main.OnSkipLevelClicked).gameObject.AddComponent<SkipBtn>();
		Btn("NextBtnFree", canvas, main.OnSkipLevelClicked);
		Btn("RewindBtn", canvas, main.OnRewindClicked);
		Btn("Mute", canvas, main.OnMuteClicked);
		Add<Text>("Text", Add<Animator>("LevelNumber", canvas).transform);
	}
}
