// The scenes, in place of the engine's scene files: each builder creates a scene's objects, adds
// the project's components and sets the fields that the engine's inspector would. Art is blank
// placeholders: named objects, materials, textures and silent sounds.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;

public static class Scenes {
	/// <summary>
	/// The current scene's holder. Loading a scene destroys the previous scene's root objects, this
	/// holder among them, so each builder that uses it calls Holder first.
	/// </summary>
	static GameObject prefabs;
	/// <summary>
	/// Placeholders of the current scene by name, created again together with the holder.
	/// </summary>
	static Dictionary<string, GameObject> placeholders;
	/// <summary>
	/// Counts every material made since start, across scenes, so successive materials get different
	/// reds.
	/// </summary>
	static int shade;

	/// <summary>
	/// These names must match every scene name the builders hand to components (next, home, buy and
	/// tap-to-play scenes) and the host's first load. The engine calls scenes[name] on load, so an
	/// unregistered name throws KeyNotFoundException.
	/// </summary>
	public static void Register() {
		Engine.AddScene("Loading", Loading);
		Engine.AddScene("MonsterJump_MainMenu", MainMenu);
		Engine.AddScene("MonsterJump_SelectCharacter", SelectCharacter);
		Engine.AddScene("MonsterJump_GameScene", GameScene);
		Engine.AddScene("SelectDragon", SelectDragon);
		Engine.AddScene("Dragon Play", DragonPlay);
	}

	#region Scenes

	static void Loading() {
		GameObject loading = Obj("Loading");
		LoadingScene scene = loading.AddComponent<LoadingScene>();
		scene.waitTime = 2;
		scene.nextScene = "MonsterJump_MainMenu";
		loading.AddComponent<SetMyQuality>();
		loading.AddComponent<SuperSonicCheckTracking>();
	}

	/// <summary>
	/// Holder must come before ChangeModel, whose Placeholder calls read the dictionary Holder
	/// creates. Before the first Holder call that dictionary is null.
	/// </summary>
	static void MainMenu() {
		Holder();
		BGSound();
		Obj("GameController").AddComponent<MonsterJumpMainMenu_GameController>().QuitGameUI = Panel("QuitGameUI");
		GameObject buttons = Obj("ButtonController");
		MonsterJumpMainMenu_ButtonController menu = buttons.AddComponent<MonsterJumpMainMenu_ButtonController>();
		menu.Click1Sound = Sound("Click1Sound");
		menu.Click2Sound = Sound("Click2Sound");
		menu.TapToPlaySceneName = "MonsterJump_GameScene";
		menu.BuySceneName = "MonsterJump_SelectCharacter";
		Fade(buttons);

		// The monster stands 0.7 above the y 0 path that Hops lays out.
		GameObject monster = Obj("Monster", null, 0, 0.7f);
		// Five tiles: three straight along z from the start, then two steps along x.
		Hops(monster, (0, 0), (0, 1), (0, 2), (1, 2), (2, 2));
		ChangeModel(monster);

		Label("BestScore").gameObject.AddComponent<ShowBestScore>();
		Obj("Notification").AddComponent<MonsterJumpCheckNotificationBuy>();
		Ads();
		Obj("ADS Button").AddComponent<MyIABButton>().clickSound = Sound("ClickSound");
		// Every Material field of the theme component that is still null gets a new material named
		// after the field.
		Fill(Obj("Theme").AddComponent<MonsterJumpSetTheme>(), NewMaterial);
		// The label is active and starts with its text already set.
		Label("TAP TO PLAY", null, true, "TAP TO PLAY").gameObject.AddComponent<TextWink>().speed = 0.05f;

		RotateGameObject rotate = Obj("Decoration Rotate").AddComponent<RotateGameObject>();
		rotate.direction = Vector3.up;
		rotate.speed = 90;
		ScaleGameObject scale = Obj("Decoration Scale").AddComponent<ScaleGameObject>();
		scale.scaleVector = new Vector3(0.2f, 0.2f, 0.2f);
		scale.speed = 3;
		WaveControl wave = Obj("Decoration Wave").AddComponent<WaveControl>();
		wave.direction = Vector3.up;
		wave.speed = 2;
		wave.amplitude = 0.5f;
		WaveDelayControl waveDelay = Obj("Decoration WaveDelay").AddComponent<WaveDelayControl>();
		waveDelay.speed = 5;
		waveDelay.delayTime = 0.5f;
		waveDelay.offsetPostion = Vector3.up;
		WaveRotateControl waveRotate = Obj("Decoration WaveRotate").AddComponent<WaveRotateControl>();
		waveRotate.amplitude = 10;
		waveRotate.speed = 2;
		waveRotate.direction = new Vector3(0, 0, 1);
		// Both objects are roots, so the orbiter's x of 3 is its offset from the centre at the
		// origin.
		OrbitAround orbit = Obj("Decoration Orbit", null, 3).AddComponent<OrbitAround>();
		orbit.target = Obj("Decoration OrbitCenter");
		orbit.direction = 1;
		orbit.speed = 45;
		GameObject texture = Obj("Decoration Texture");
		// The Renderer carries a material with its own named texture.
		texture.AddComponent<Renderer>().material = NewMaterial("ScrollMaterial");
		texture.AddComponent<TextureMove>().scollSpeedY = 0;
	}

	static void SelectCharacter() {
		Holder();
		BGSound();
		GameObject controller = Obj("GameController");
		MonsterJumpSelect_GameController select = controller.AddComponent<MonsterJumpSelect_GameController>();
		select.ShowGemText = Label("GemText");
		select.SelectionButton = Obj("SelectionButton");
		// Select and Locked are created as children of the selection button, so they move and
		// switch on and off with it.
		MonsterJumpSelect_SelectionButton selection = select.SelectionButton.AddComponent<MonsterJumpSelect_SelectionButton>();
		selection.select = Obj("Select", select.SelectionButton);
		selection.locked = Obj("Locked", select.SelectionButton);
		select.BuyMoneyCharacter = Obj("BuyMoneyCharacter");
		select.BuyMoneyCharacter.AddComponent<MyIABButton>().clickSound = Sound("ClickSound");
		select.BuyGemCharacter = Obj("BuyGemCharacter");
		select.NowSelected = Obj("NowSelected");
		select.MyCamera = Obj("MyCamera");
		select.MyCamera.AddComponent<Grayscale>();
		select.PriceText = Label("PriceText", select.BuyMoneyCharacter);
		select.GemText = Label("GemCostText", select.BuyGemCharacter);
		// The success effect starts inactive.
		select.BuySuccessEffect = Obj("BuySuccessEffect", null, 0, 0, 0, false);
		// Unlike GameScene's obstacle template, these two blocks are live root objects at x −2 and
		// 2. Both fill their unset GameObject fields from the same named placeholders, so they
		// share those objects.
		select.ObstaclesBlock = new[] { ObstacleBlock("Obstacle1", null, -2), ObstacleBlock("Obstacle2", null, 2) };
		select.Monster = Obj("Monster", null, 0, 0.7f);
		Hops(select.Monster, (0, 0), (0, 1), (0, 2), (0, 3));
		ChangeModel(select.Monster);
		// Twelve prices, the first free. This count matches MaxMonster and the twelve models
		// ChangeModel supplies.
		select.prices = new[] { 0, 0.99f, 0.99f, 0.99f, 0.99f, 1.99f, 1.99f, 1.99f, 2.99f, 2.99f, 2.99f, 3.99f };
		select.BuySuccessSound = Sound("BuySuccessSound");
		select.BuyFailSound = Sound("BuyFailSound");
		select.MaxMonster = 12;
		select.QuitGameUI = Panel("QuitGameUI");

		GameObject buttons = Obj("ButtonController");
		MonsterJumpSelect_ButtonController button = buttons.AddComponent<MonsterJumpSelect_ButtonController>();
		// The button controller is given the controller's object, not its component.
		button.GameController = controller;
		button.HomeSceneName = "MonsterJump_MainMenu";
		button.Click1Sound = Sound("Click1Sound");
		button.Click2Sound = Sound("Click2Sound");
		Fade(buttons);
	}

	/// <summary>
	/// Every object made here with prefabs as parent is a template. It stays inactive in the
	/// hierarchy, so it neither updates nor touches anything. Each template is active itself, so
	/// copies made by the engine's Clone come out active at the root.
	/// </summary>
	static void GameScene() {
		Holder();
		Fill(Obj("SetTheme").AddComponent<SetThemeEnvironment>(), NewMaterial);

		GameObject controller = Obj("GameController");
		MonsterJumpGameController game = controller.AddComponent<MonsterJumpGameController>();
		game.TapToPlay = Obj("TapToPlay");
		game.PlayingGame = Obj("PlayingGame");
		game.HeartImage = Obj("HeartImage", game.PlayingGame);
		game.HeartImage.AddComponent<Image>();
		// The walk counter starts at "0"; the new-best label further down starts inactive with its
		// text set.
		game.ShowWalkPoint = Label("WalkPoint", game.PlayingGame, true, "0");
		game.GameOver = Panel("GameOver");
		game.ShowNowScore = Label("NowScore", game.GameOver);
		game.ShowBestScore = Label("BestScore", game.GameOver);
		BestScoreTextWink wink = game.ShowBestScore.gameObject.AddComponent<BestScoreTextWink>();
		wink.delayTime = 0.3f;
		wink.targetColor = new Vector4(1, 0.8f, 0, 1);
		game.ShowGem = Label("Gem", game.GameOver);
		Label("Score", game.GameOver).gameObject.AddComponent<ShowScoreGameOver>();
		Label("Best", game.GameOver).gameObject.AddComponent<ShowBestScoreGameOver>();
		game.RateMe = Panel("RateMe");
		game.ShowGetNewBestScore = Label("NewBestScore", null, false, "NEW BEST SCORE");
		game.ShowGetNewBestScore.gameObject.AddComponent<EMOpenCloseMotion>();
		game.ClipGetGem = Obj("ClipGetGem");
		MonsterJumpClipGetGem clip = game.ClipGetGem.AddComponent<MonsterJumpClipGetGem>();
		clip.GameController = controller;
		// The clip button starts inactive under ClipGetGem.
		clip.ClipButton = Obj("ClipButton", game.ClipGetGem, 0, 0, 0, false);
		clip.ClipButton.AddComponent<EMOpenCloseMotion>();
		clip.ClickSound = Sound("ClipClickSound");
		game.Notification = Obj("Notification", null, 0, 0, 0, false);
		game.Notification.AddComponent<MonsterJumpCheckNotificationBuy>();
		game.QuitGameUI = Panel("QuitGameUI");
		game.DeadSound = Sound("DeadSound");
		game.GetBestScoreSound = Sound("GetBestScoreSound");

		GameObject buttons = Obj("ButtonController");
		MonsterJumpButtonController button = buttons.AddComponent<MonsterJumpButtonController>();
		button.ClickSound = Sound("ClickSound");
		button.HomeSceneName = "MonsterJump_MainMenu";
		button.BuySceneName = "MonsterJump_SelectCharacter";
		button.GameController = controller;
		Fade(buttons);
		Ads();
		Obj("BGSound").AddComponent<AudioSource>();

		// The player stands 0.7 up on the start tile at z 0.51 and is tagged Player. Its Rigidbody
		// is what lets trigger contacts with the tiles' triggers count, because the engine needs a
		// Rigidbody on one side of every contact.
		GameObject player = Obj("Player", null, 0, 0.7f, 0.51f, true, "Player");
		MonsterJumpMove move = player.AddComponent<MonsterJumpMove>();
		player.AddComponent<Rigidbody>();
		player.AddComponent<Collider>();
		ChangeModel(player);
		move.JumpSound = Sound("JumpSound");
		move.GemSound = Sound("GemSound");
		// The grave stone is a template under the holder, with a solid, non-trigger collider.
		move.GraveStone = Obj("GraveStone", prefabs, 0, 0, 0, true, "GraveStone");
		move.GraveStone.AddComponent<Rigidbody>();
		move.GraveStone.AddComponent<Collider>();
		move.DeadEffect = Placeholder("DeadEffect");
		move.GameController = controller;
		// Templates showing "+1", "+2" and "+3".
		move.textGem1 = GemText(1);
		move.textGem2 = GemText(2);
		move.textGem3 = GemText(3);
		game.player = player;

		// The fixed start: a start tile for both lanes, the switch row, and the bridges it shows.
		GameObject start = Tile("StartTile", null, 0, 0.51f);
		// Rows are 1.02 apart along x: the switch row is one step past the start, the bridges two,
		// and the generator begins one further at −3.06. The left lane lies at z 1.02 with the
		// main switch, and the right lane at z 0 with the dead switch.
		GameObject switchMain = SwitchMainBlock(null, -1.02f, 1.02f);
		GameObject leftBridge = Tile("LBridge", null, -2.04f, 1.02f);
		GameObject rightBridge = Tile("RBridge", null, -2.04f, 0);
		move.LeftTiles = new List<GameObject> { start, switchMain, leftBridge };
		move.RightTiles = new List<GameObject> { start, SwitchDeadBlock(null, -1.02f, 0), rightBridge };
		// While a scene is built, the engine holds back Awake and OnEnable until the builder
		// returns, but SendMessage runs at once. So the switch block receives both bridges before
		// any of its behaviours wakes.
		switchMain.SendMessage("AddBridge", leftBridge);
		switchMain.SendMessage("AddBridge", rightBridge);
		// The bridges start hidden.
		leftBridge.SetActive(false);
		rightBridge.SetActive(false);

		MonsterJumpBlockGenerator generator = Obj("BlockGenerator", null, -3.06f).AddComponent<MonsterJumpBlockGenerator>();
		generator.NormalBlock = Tile("NormalBlock", prefabs);
		// The obstacle template gets a DeadTrigger above it.
		generator.Obstacle1Block = ObstacleBlock("Obstacle1Block", prefabs, 0);
		Trigger("DeadTrigger", generator.Obstacle1Block).AddComponent<MonsterJumpCheckDead>();
		generator.SwitchMainBlock = SwitchMainBlock(prefabs, 0, 0);
		generator.SwitchDeadBlock = SwitchDeadBlock(prefabs, 0, 0);
		generator.LBridge = Tile("LBridge", prefabs);
		generator.RBridge = Tile("RBridge", prefabs);
		generator.ToHorizontalBlock = Tile("ToHorizontalBlock", prefabs);
		// Only the horizontal block's arrow sets isHorizontal; the vertical block's arrow keeps
		// the default.
		Trigger("Arrow", generator.ToHorizontalBlock).AddComponent<MonsterJumpArrow>().isHorizontal = true;
		generator.ToVerticalBlock = Tile("ToVerticalBlock", prefabs);
		Trigger("Arrow", generator.ToVerticalBlock).AddComponent<MonsterJumpArrow>();
		generator.Gem1 = Gem(1);
		generator.Gem2 = Gem(2);
		generator.Gem3 = Gem(3);
		generator.BestScoreBlock = Placeholder("BestScoreBlock");
		generator.Player = player;
		// The move and game components get the generator's object, not its component.
		move.blockGenerator = generator.gameObject;
		game.BlockController = generator.gameObject;
	}

	static void SelectDragon() {
		Holder();
		BGSound();
		GameControllerSelectMonster select = Obj("GameController").AddComponent<GameControllerSelectMonster>();
		select.monsterNames = new[] { "Fire Dragon", "Ice Dragon", "Forest Dragon", "Gold Dragon" };
		select.monsterName = Label("DragonName");
		select.showCollecStars = Label("Stars");
		select.showCollecStars.gameObject.AddComponent<ShowCollectStars>();
		select.lockUI = Obj("LockUI");
		select.buyMonster = Obj("BuyMonster");

		GameObject buttons = Obj("ButtonController");
		ButtonControllerSelectMonster button = buttons.AddComponent<ButtonControllerSelectMonster>();
		button.homeSceneName = "Dragon Play";
		button.clickSound = Sound("ClickSound");
		button.clickFailSound = Sound("ClickFailSound");
		Fade(buttons);

		GameObject player = Obj("Player", null, 0, 0.95f);
		PlayerSelectMonster dragons = player.AddComponent<PlayerSelectMonster>();
		dragons.TouchSound = Sound("TouchSound");
		// Four dragon templates, Dragon0 to Dragon3, one for each name in monsterNames.
		dragons.monsters = Enumerable.Range(0, 4).Select(Dragon).ToArray();
		player.AddComponent<Rigidbody>();
	}

	/// <summary>
	/// No Holder call: nothing in this scene uses the holder or placeholders.
	/// </summary>
	static void DragonPlay() {
		ButtonController button = Obj("ButtonController").AddComponent<ButtonController>();
		button.nextScene = "SelectDragon";
		button.homeScene = "MonsterJump_MainMenu";
		button.clickSound = Sound("ClickSound");

		GameObject level = Obj("Level");
		Mover mover = level.AddComponent<Mover>();
		mover.speed = 3;
		mover.isActive = true;
		// Twenty blocks at x 0, 2, … 38, and a star at height 1 over each gap at x 1, 3, … 39. All
		// of them sit under Level, so they move with the Mover's object.
		for (int i = 0; i < 20; i++) {
			GameObject block = Obj("Block" + i, level, 2 * i, 0, 0, true, "Block");
			// The kinematic Rigidbody lets a block's contact with the remover's trigger count in
			// the engine.
			block.AddComponent<Rigidbody>().isKinematic = true;
			block.AddComponent<Collider>();
			Obj("Star" + i, level, 2 * i + 1, 1).AddComponent<StarControl>();
		}
		// The remover is a trigger at x −3. A block enters it once the block's world position
		// comes within Engine.Reach (0.5) of that point.
		GameObject remover = Obj("Remover", null, -3);
		remover.AddComponent<Collider>().isTrigger = true;
		remover.AddComponent<Remover>();
		ObstacleControl obstacle = Obj("Obstacle", null, 5, 3).AddComponent<ObstacleControl>();
		obstacle.targetChange = new Vector3(5, 1, 0);
		obstacle.speed = 5;
		Label("Stars").gameObject.AddComponent<ShowCollectStars>();
		Obj("UnityAds").AddComponent<TestMyUnityADS>();
	}

	#endregion

	#region Parts

	/// <summary>
	/// Sets the tag, parents the object under parent's transform if one is given, places it at
	/// local (x, y, z) and sets the active flag last. With no parent, the position is in world
	/// space.
	/// </summary>
	static GameObject Obj(string name, GameObject parent = null, float x = 0, float y = 0, float z = 0, bool active = true, string tag = "Untagged") {
		GameObject g = new GameObject(name) { tag = tag };
		if (parent != null) g.transform.parent = parent.transform;
		g.transform.localPosition = new Vector3(x, y, z);
		g.SetActive(active);
		return g;
	}

	// Prefabs stay under an inactive holder: they neither run nor are found, while their copies do.
	static void Holder() {
		prefabs = Obj("Prefabs", null, 0, 0, 0, false);
		// Placeholders are reset with the holder, so a name never returns an object destroyed
		// along with the last scene.
		placeholders = new Dictionary<string, GameObject>();
	}

	/// <summary>
	/// The first request for a name makes an empty object under the holder. Later requests in the
	/// same scene return that same object, so Monster0 is one object however many owners ask for
	/// it.
	/// </summary>
	static GameObject Placeholder(string name) {
		if (!placeholders.TryGetValue(name, out GameObject g)) placeholders[name] = g = Obj(name, prefabs);
		return g;
	}

	static Material NewMaterial(string name) {
		shade++;
		// Red is shade % 100 / 100: the 1st material gets 0.01, the 99th 0.99, the 100th 0 and the
		// 101st 0.01 again.
		return new Material { name = name, color = new Color(shade % 100 / 100f, 0, 0, 1), mainTexture = new Texture2D { name = name } };
	}

	// Sets each public field of type T that is still unset, naming its placeholder after the field.
	static void Fill<T>(object target, Func<string, T> make) where T : class {
		// Type.GetFields() with no flags gives only public fields. Fields of a derived type, and
		// arrays or lists of T, are skipped, and so are fields already set. That is why
		// ObstacleBlock sets model before calling Fill.
		foreach (var f in target.GetType().GetFields()) if (f.FieldType == typeof(T) && f.GetValue(target) == null) f.SetValue(target, make(f.Name));
	}

	/// <summary>
	/// Each sound is its own root object.
	/// </summary>
	static AudioSource Sound(string name) { return Obj(name).AddComponent<AudioSource>(); }

	static Text Label(string name, GameObject parent = null, bool active = true, string text = null) {
		Text label = Obj(name, parent, 0, 0, 0, active).AddComponent<Text>();
		label.text = text;
		return label;
	}

	static GameObject Panel(string name) {
		GameObject panel = Obj(name, null, 0, 0, 0, false);
		panel.AddComponent<PanelAnimation>();
		return panel;
	}

	/// <summary>
	/// Program's show command reports the fade through an enabled Fading like this one.
	/// </summary>
	static void Fade(GameObject buttons) { buttons.AddComponent<Fading>().fadeOutTexture = new Texture2D { name = "FadeTexture" }; }

	static void BGSound() {
		GameObject sound = Obj("BGSound");
		// All three scenes that call this give the same word, "MainMenu".
		sound.AddComponent<BGSoundController>().staticWord = "MainMenu";
		sound.AddComponent<AudioSource>();
	}

	static void Ads() {
		Obj("RemoveAdsController").AddComponent<MyRemoveAdsController>();
		Obj("Admob").AddComponent<AdmobBanner>();
		Obj("AdmobInterstitial").AddComponent<AdmobInterstitial>();
		Obj("ChartBoostInterstitial").AddComponent<ChartboostInterstitial>();
	}

	// The menu creature's path: a tile at each (x, z), the first where it stands.
	static void Hops(GameObject monster, params (float, float)[] tiles) {
		MonsterJumpMainMenu_MonsterMove move = monster.AddComponent<MonsterJumpMainMenu_MonsterMove>();
		// Tiles are named Tile0, Tile1… in path order. They are plain root objects at y 0, without
		// the Collider and Block tag that Tile gives.
		move.Tiles = tiles.Select((t, i) => Obj("Tile" + i, null, t.Item1, 0, t.Item2)).ToList();
		move.delayTime = 0.5f;
		monster.AddComponent<Rigidbody>();
	}

	static void ChangeModel(GameObject owner) {
		MonsterJumpChangeModel change = owner.AddComponent<MonsterJumpChangeModel>();
		// Twelve shared placeholders, Monster0 to Monster11. Each owner gets its own Model child.
		change.Monsters = Enumerable.Range(0, 12).Select(i => Placeholder("Monster" + i)).ToArray();
		change.Model = Obj("Model", owner);
	}

	static GameObject ObstacleBlock(string name, GameObject parent, float x) {
		GameObject block = Tile(name, parent, x);
		MonsterJumpObstacleModel obstacle = block.AddComponent<MonsterJumpObstacleModel>();
		obstacle.model = Obj("Model", block);
		Fill(obstacle, Placeholder);
		return block;
	}

	// Tiles lie with their z axis up, as the generator's turn to (270, 180, 0) expects.
	static GameObject Tile(string name, GameObject parent, float x = 0, float z = 0) {
		GameObject tile = Obj(name, parent, x, 0, z, true, "Block");
		// Children placed along local z, such as triggers at 0.7 and the switch head at 1.5,
		// therefore sit above the tile.
		tile.transform.localEulerAngles = new Vector3(270, 0, 0);
		tile.AddComponent<Collider>();
		return tile;
	}

	// A trigger where the player stands on its tile, and no nearer any other tile.
	static GameObject Trigger(string name, GameObject tile) {
		// With the player's centre at height 0.7 right over the tile, the distance is about 0,
		// under Engine.Reach of 0.5. The next tile is 1.02 away, so its trigger stays out of
		// reach. The trigger has no Rigidbody of its own, so only the player's counts.
		GameObject trigger = Obj(name, tile, 0, 0, 0.7f);
		trigger.AddComponent<Collider>().isTrigger = true;
		return trigger;
	}

	static GameObject SwitchMainBlock(GameObject parent, float x, float z) {
		GameObject block = Tile("SwitchMainBlock", parent, x, z);
		GameObject press = Trigger("SwitchPress", block);
		MonsterJumpSwitchCheckPress check = press.AddComponent<MonsterJumpSwitchCheckPress>();
		check.SwitchHead = Obj("SwitchHead", block, 0, 0, 1.5f);
		// The list starts empty rather than null.
		check.bridges = new List<GameObject>();
		block.AddComponent<MonsterJumpSwitchBlock>().checkPress = press;
		return block;
	}

	static GameObject SwitchDeadBlock(GameObject parent, float x, float z) {
		GameObject block = Tile("SwitchDeadBlock", parent, x, z);
		Trigger("SwitchDead", block).AddComponent<MonsterJumpSwitchCheckDead>();
		return block;
	}

	static GameObject Gem(int level) {
		// Tagged "Gem1", "Gem2" or "Gem3", with a trigger collider.
		GameObject gem = Obj("Gem" + level, prefabs, 0, 0, 0, true, "Gem" + level);
		gem.AddComponent<Collider>().isTrigger = true;
		RotateGameObject rotate = gem.AddComponent<RotateGameObject>();
		rotate.direction = Vector3.up;
		rotate.speed = 90;
		return gem;
	}

	static GameObject GemText(int level) {
		Text text = Label("textGem" + level, prefabs);
		text.text = "+" + level;
		GemTextMove move = text.gameObject.AddComponent<GemTextMove>();
		move.direction = Vector3.up;
		move.speed = 1;
		move.deadTime = 1;
		return text.gameObject;
	}

	static GameObject Dragon(int index) {
		GameObject dragon = Obj("Dragon" + index, prefabs);
		// Wings aim at opposite angles about z, +60 on the left and −60 on the right.
		dragon.AddComponent<NomalDragonControlWing>().wings = new[] { Wing("LeftWing", dragon, 60), Wing("RightWing", dragon, -60) };
		dragon.AddComponent<MonsterRotateBody>();
		// Both effects start inactive.
		dragon.AddComponent<MonsterControlEffect>().effects = new[] { Obj("FlyEffect", dragon, 0, 0, 0, false), Obj("FlyTrail", dragon, 0, 0, 0, false) };
		GameObject head = Obj("Head", dragon, 0, 0.5f);
		WaveRotateControl wave = head.AddComponent<WaveRotateControl>();
		wave.amplitude = 5;
		wave.speed = 3;
		wave.direction = new Vector3(1, 0, 0);
		dragon.AddComponent<StopHeadMove>().head = head;
		return dragon;
	}

	static GameObject Wing(string name, GameObject dragon, float angle) {
		NormalWing wing = Obj(name, dragon).AddComponent<NormalWing>();
		wing.speed = 5;
		wing.targetAngle = new Vector3(0, 0, angle);
		wing.scaleSpeed = 5;
		wing.scaleOnFly = new Vector3(1.5f, 1.5f, 1.5f);
		return wing.gameObject;
	}

	#endregion
}
