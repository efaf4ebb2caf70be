// The host's scenes and prefabs, built in C# because engine scenes are not written: which objects,
// which scripts, which inspector values. Art is a blank placeholder: sprites hold only a name.
using System;
using UnityEngine;
using ZkScript.Article3;

public static class Scenes
{
	public static void Register()
	{
		Engine.gScenes["Logo"] = Logo;
		Engine.gScenes["StateChoose"] = StateChoose;
		Engine.gScenes["Store"] = Store;
		Engine.gScenes["Xddg"] = Xddg;
		Engine.gScenes["Scene4"] = Scene4;
		Engine.gScenes["Scene5"] = Scene5;
		Engine.gScenes["Scene6"] = Scene6;
		Engine.gScenes["Grade"] = Grade;
		Engine.gScenes["FailTips"] = FailTips;
		// Load answers resource paths, so prefabs are built only when they are asked for.
		Resources.gProvider = Load;
	}

	/// <summary>
	/// The position is set after parenting, so x and y are local to the parent; z is always 0.
	/// </summary>
	static GameObject New(string name, float x = 0, float y = 0, GameObject parent = null)
	{
		GameObject go = new GameObject(name);
		if (parent != null) go.transform.parent = parent.transform;
		go.transform.localPosition = new Vector3(x, y, 0);
		return go;
	}

	static T Add<T>(GameObject go) where T : Component { return go.AddComponent<T>(); }

	static UILabel Label(string name, GameObject parent = null, string text = "")
	{
		UILabel label = Add<UILabel>(New(name, 0, 0, parent));
		label.text = text;
		return label;
	}

	/// <summary>
	/// With active false the sprite is created and then hidden, so its scene starts without it.
	/// </summary>
	static UISprite Sprite(string name, string spriteName, GameObject parent = null, bool active = true)
	{
		UISprite sprite = Add<UISprite>(New(name, 0, 0, parent));
		sprite.spriteName = spriteName;
		sprite.gameObject.SetActive(active);
		return sprite;
	}

	// An NGUI button whose click sends function to target.
	static GameObject Button(string name, GameObject target, string function, GameObject parent = null)
	{
		// The object carries only the UIButtonMessage; callers add a UIButton or UISprite when the
		// receiving script needs one.
		UIButtonMessage message = Add<UIButtonMessage>(New(name, 0, 0, parent));
		message.target = target;
		message.functionName = function;
		return message.gameObject;
	}

	static AudioClip Clip(string name) { return new AudioClip { name = name }; }

	/// <summary>
	/// The box starts as a trigger; Scene4 sets the fish's box back to solid afterwards.
	/// </summary>
	static BoxCollider Box(GameObject go, float width, float height)
	{
		BoxCollider box = Add<BoxCollider>(go);
		box.size = new Vector3(width, height, 1);
		box.isTrigger = true;
		return box;
	}

	/// <summary>
	/// Each request builds a fresh prefab, and an unknown path returns null.
	/// </summary>
	static UnityEngine.Object Load(string path)
	{
		switch (path)
		{
			case "Prefab/Common/RestartRoot": return RestartRoot();
			case "Prefab/Common/CoinFailTips": return CoinFailTips();
			case "Prefab/Dialog/UnEnoughCoinDialog": return UnEnoughCoinDialog();
		}
		return null;
	}

	// ---- prefabs ----

	static GameObject RestartRoot()
	{
		RestartInGame root = Add<RestartInGame>(New("RestartRoot"));
		// The pause button targets its own root, so a click runs RestartInGame.GamePause on that
		// root.
		GameObject pause = Button("PauseButton", root.gameObject, "GamePause", root.gameObject);
		// GamePause disables this UIButton, so a later "click PauseButton" prints that it is
		// disabled.
		root.gPauseButton = Add<UIButton>(pause);
		root.gPausePage = PausePage();
		return Engine.Prefab(root.gameObject);
	}

	// Taps: continue in the right box (2, -2.3), replay in the left (-2, -2.3), home in the centre (0, -2.3).
	static GameObject PausePage()
	{
		PausePage page = Add<PausePage>(New("PausePage"));
		page.gObjectPoint = Sprite("PausePanel", "pause_panel", page.gameObject).gameObject;
		Add<TweenScale>(page.gObjectPoint).enabled = false;
		page.buttonClip = Clip("button");
		// The page holds its own coin tips prefab, separate from the one Load builds for the same
		// path.
		page.gCoinDecide1 = CoinFailTips();
		page.AgainButton = Add<UIButton>(New("Again", -2, -2.3f, page.gameObject));
		page.HomeButton = Add<UIButton>(New("Home", 0, -2.3f, page.gameObject));
		page.ContinueButton = Add<UIButton>(New("Continue", 2, -2.3f, page.gameObject));
		return Engine.Prefab(page.gameObject);
	}

	static GameObject CoinFailTips()
	{
		return Engine.Prefab(Sprite("CoinFailTips", "coin_spent_tips").gameObject);
	}

	static GameObject UnEnoughCoinDialog()
	{
		UnEnoughCoinDialog dialog = Add<UnEnoughCoinDialog>(New("UnEnoughCoinDialog"));
		Sprite("UnEnoughCoins", "unenough_coin_dialog", dialog.gameObject);
		Button("No", dialog.gameObject, "ClickNo", dialog.gameObject);
		// The function names are sent as written, so they must match the dialog's method names
		// case for case.
		Button("Yes", dialog.gameObject, "clickYes", dialog.gameObject);
		return Engine.Prefab(dialog.gameObject);
	}

	static GameObject ReadyGo()
	{
		ZkReadyGo ready = Add<ZkReadyGo>(New("ReadyGo"));
		ready.gReady = Sprite("Ready", "ready", ready.gameObject).gameObject;
		// Ready starts shown and Go hidden.
		ready.gGo = Sprite("Go", "go", ready.gameObject, false).gameObject;
		return Engine.Prefab(ready.gameObject);
	}

	static GameObject Evaluate()
	{
		ZkEvaluate e = Add<ZkEvaluate>(New("Evaluate"));
		// All four grade sprites start hidden, each paired with a clip of the same grade.
		e.gBest = Sprite("Best", "evaluate_best", e.gameObject, false).gameObject;
		e.gGood = Sprite("Good", "evaluate_good", e.gameObject, false).gameObject;
		e.gGeneral = Sprite("General", "evaluate_general", e.gameObject, false).gameObject;
		e.gBad = Sprite("Bad", "evaluate_bad", e.gameObject, false).gameObject;
		e.best = Clip("best");
		e.good = Clip("good");
		e.general = Clip("general");
		e.bad = Clip("bad");
		return Engine.Prefab(e.gameObject);
	}

	// ---- scenes ----

	static void Logo()
	{
		Sprite("Logo", "logo");
		Add<DbCreate>(New("DbCreate"));
	}

	// Stage buttons Stage1 to Stage12 choose a stage; StartButton on the play screen starts it.
	static void StateChoose()
	{
		MainPageController main = Add<MainPageController>(New("MainPage"));
		// One button per stage; ChooseScene finds the stage by the button's index here, so Stage1
		// is index 0.
		main.gStages = new GameObject[SceneGlobal.sceneNum];
		for (int i = 0; i < main.gStages.Length; i++)
		{
			main.gStages[i] = Button("Stage" + (i + 1), main.gameObject, "ChooseScene", main.gameObject);
			// MainPageController.Start sets this sprite to the open or locked picture for each
			// stage.
			Add<UISprite>(main.gStages[i]);
		}

		PlayLogic play = Add<PlayLogic>(New("PlayPage"));
		play.gSnap = Sprite("Snap", "", play.gameObject).gameObject;
		play.gTips = Sprite("Tips", "", play.gameObject).gameObject;
		play.gLabelS = Label("ValueS", play.gameObject);
		play.gLabelA = Label("ValueA", play.gameObject);
		play.gLabelB = Label("ValueB", play.gameObject);
		play.gLabelC = Label("ValueC", play.gameObject);
		play.gLabelD = Label("ValueD", play.gameObject);
		play.gLabelE = Label("ValueE", play.gameObject);
		play.gUISlider = Add<UISlider>(New("GradeSlider", 0, 0, play.gameObject));
		// ChooseScene finds this PlayScript with GetComponentInChildren and gives it the chosen
		// stage's name.
		Add<PlayScript>(New("StartButton", 0, 0, play.gameObject));
		// ChooseScene destroys any earlier copy before instantiating, so only one
		// "PlayPage(Clone)" is active at a time.
		main.gPlayPage = Engine.Prefab(play.gameObject);

		StateChoose state = Add<StateChoose>(New("GradePanel"));
		state.Sprites = new UIPanel[3];
		// Each of the three grade states is a hidden sprite that also carries a UIPanel.
		for (int i = 0; i < 3; i++) state.Sprites[i] = Add<UIPanel>(Sprite("GradeState" + i, "grade_state_" + i, state.gameObject, false).gameObject);
		state.gE = Label("GradeE", state.gameObject);
		state.gD = Label("GradeD", state.gameObject);
		state.gC = Label("GradeC", state.gameObject);
		state.gB = Label("GradeB", state.gameObject);
		state.gA = Label("GradeA", state.gameObject);
		state.gS = Label("GradeS", state.gameObject);
		state.slider = Add<UISlider>(New("GradePanelSlider", 0, 0, state.gameObject));

		// These buttons carry their handler scripts directly, with no UIButtonMessage.
		Add<OnStoreClicked>(New("StoreButton"));
		Add<Back2Logo>(New("LogoButton"));
		StateScript item = Add<StateScript>(New("StateItem"));
		item.LevelName = "StateChoose";
	}

	// Buy1 to Buy3 buy coins; BackButton goes to the main page.
	static void Store()
	{
		Add<OnStoreCoins>(Label("Coins").gameObject);
		Add<StoreDispatcher>(New("StoreDispatcher"));
		Add<StoreLogic>(New("StoreLogic"));
		float[] prices = { 2, 4, 6 };
		// Buy1 gets 2, Buy2 gets 4 and Buy3 gets 6.
		for (int i = 0; i < prices.Length; i++) Add<StoreBuyCoinClicked>(New("Buy" + (i + 1))).gMoney = prices[i];
		Add<OnBack2Main>(New("BackButton"));
	}

	// The pests, stage 3: KillButton1 to KillButton3 kill the oldest pest.
	static void Xddg()
	{
		Add<ZkDc>(New("ZkDc"));
		// The walls are empty objects at the edges, 3 up and down and 5 left and right, with no
		// colliders.
		New("wallTop", 0, 3);
		New("wallBottom", 0, -3);
		New("wallLeft", -5, 0);
		New("wallRight", 5, 0);

		ZkAticle3GameLogic logic = Add<ZkAticle3GameLogic>(New("GameLogic"));
		logic.gReadyGo = ReadyGo();
		logic.gEvaluate = Evaluate();
		logic.gOut = Engine.Prefab(Sprite("Out", "zk_out").gameObject);
		ZkKillButton kill = Add<ZkKillButton>(New("KillPage"));
		kill.gTextTime = Label("Time", kill.gameObject);
		// KillButton2, for example, sends "ZkKillButton2" to the KillPage's ZkKillButton.
		for (int i = 1; i <= 3; i++) Button("KillButton" + i, kill.gameObject, "ZkKillButton" + i, kill.gameObject);
		logic.gKillButton = Engine.Prefab(kill.gameObject);

		ZkPestsManage manage = Add<ZkPestsManage>(New("PestsManage"));
		manage.gPests = new GameObject[3];
		for (int i = 0; i < 3; i++)
		{
			ZkPestsController pest = Add<ZkPestsController>(Sprite("Pest" + (i + 1), "pest" + (i + 1)).gameObject);
			// The pest kind comes from its index, so Pest1 is kind 0.
			pest.gPetstKind = (ZkPestsController.E_Petsts)i;
			pest.fly = Clip("fly");
			pest.roach = Clip("roach");
			// Each pest's animator sits on an "Anim" child with a move clip named after the pest,
			// such as "pest2_move".
			Add<tk2dSpriteAnimator>(New("Anim", 0, 0, pest.gameObject)).DefaultClip = new tk2dSpriteAnimationClip { name = "pest" + (i + 1) + "_move" };
			manage.gPests[i] = Engine.Prefab(pest.gameObject);
		}
		manage.gInsertPoint = new Transform[5];
		// The points zigzag: i = 0 is at (-4, 1), 1 at (-2, -1), 2 at (0, 1), 3 at (2, -1) and 4
		// at (4, 1).
		for (int i = 0; i < 5; i++) manage.gInsertPoint[i] = New("InsertPoint" + i, -4 + 2 * i, i % 2 == 0 ? 1 : -1, manage.gameObject).transform;
	}

	// The fish, stage 9: press and release Control (the UI root) to lift the fish.
	static void Scene4()
	{
		Add<Scene4Dispatcher>(New("Scene4Dispatcher"));
		Scene4Logic logic = Add<Scene4Logic>(New("GameLogic"));
		logic.gBgAmin = Add<tk2dSpriteAnimator>(New("BgAnim"));
		logic.gBgAmin.DefaultClip = new tk2dSpriteAnimationClip { name = "scene4_bg" };
		logic.gReadyGo = ReadyGo();

		GameObject ui = New("Control");
		// The UIButton and Scene4OnClick on Control let "press Control" and "release Control"
		// reach the stage.
		Add<UIButton>(ui);
		Add<Scene4OnClick>(ui);
		Add<ScoreBoardLogic>(ui).gUILabel = Label("Score", ui);
		logic.gUIRoot = Engine.Prefab(ui);

		GameObject fish = New("Fish", -2, 0);
		Add<Scene4Fish>(fish);
		// The fish keeps a solid 0.5 square box, not a trigger.
		Box(fish, 0.5f, 0.5f).isTrigger = false;
		Add<UISprite>(fish).spriteName = "fish";
		logic.gFish = Engine.Prefab(fish);

		GameObject backgrounds = New("Backgrounds");
		GameObject rock = Sprite("Rock", "rock").gameObject;
		// The rock carries StoneTop, so a fish that touches it dies in Scene4Fish.OnTriggerEnter.
		Add<StoneTop>(rock);
		Box(rock, 9.94f, 1);
		RockScroll rocks = Add<RockScroll>(New("Rocks", 0, 0, backgrounds));
		rocks.Speed = 2;
		rocks.gRock = Engine.Prefab(rock);
		GameObject stone = New("Stone");
		Add<RockBottom>(stone).StantardSpeed = 2;
		// The gap is 2.4 high between the two stones.
		for (int i = 0; i < 2; i++)
		{
			StoneTop part = Add<StoneTop>(Sprite(i == 0 ? "StoneTop" : "StoneBottom", i == 0 ? "stone_top" : "stone_bottom", stone).gameObject);
			// Centres at 3.2 and -3.2 with 4-high boxes cover 1.2 to 5.2 and -5.2 to -1.2, which
			// leaves 2.4 open between -1.2 and 1.2.
			part.transform.localPosition = new Vector3(0, i == 0 ? 3.2f : -3.2f, 0);
			Box(part.gameObject, 1, 4);
		}
		// The gap trigger fills that opening, 0.2 wide, and carries no StoneTop, so passing
		// through it does not kill the fish.
		ScoreTrigger gap = Add<ScoreTrigger>(New("Gap", 0, 0, stone));
		gap.pass = Clip("pass");
		Box(gap.gameObject, 0.2f, 2.4f);
		// New stones start at x = 7 under Backgrounds.
		Add<StoneScroll>(New("Stones", 7, 0, backgrounds)).gStone = Engine.Prefab(stone);
		logic.gBackgrounds = Engine.Prefab(backgrounds);
	}

	// Stage 5: Button1 to Button3 stop the sights; AgainButton (ZkGameResume) starts again.
	static void Scene5()
	{
		Add<Scene5Dispatcher>(New("Scene5Dispatcher"));
		Add<ZkDc>(New("ZkDc"));
		Scene5Logic logic = Add<Scene5Logic>(New("GameLogic"));
		logic.gLine = Sprite("Line", "scene5_line", logic.gameObject).transform;
		// The line sits 1 above the logic object; each miss is measured from its y.
		logic.gLine.localPosition = new Vector3(0, 1, 0);
		logic.gStartPoints = new Transform[3];
		// The start points lie at (-3, -3), (0, -3) and (3, -3).
		for (int i = 0; i < 3; i++) logic.gStartPoints[i] = New("StartPoint" + (i + 1), 3 * i - 3, -3, logic.gameObject).transform;
		// Scene5Logic stops a sight by disabling its Scene5SightMove.
		logic.gSight = Engine.Prefab(Add<Scene5SightMove>(Sprite("Sight", "scene5_sight").gameObject).gameObject);
		logic.gEvaluate = Evaluate();
		Add<Scene5Button1Clicked>(New("Button1"));
		Add<Scene5Button2Clicked>(New("Button2"));
		Add<Scene5Button3Clicked>(New("Button3"));
		// State 5 tells the again button which stage to start again.
		Add<ZkGradeUIX>(New("AgainButton")).State = 5;
	}

	// Stage 6: ImageButtonLeft and ImageButtonRight launch coins, in turn.
	static void Scene6()
	{
		Add<Scene6Dispatcher>(New("Scene6Dispatcher"));
		Add<Scene6Logic>(New("GameLogic"));
		UILabel num = Label("Num");
		Add<TweenColor>(num.gameObject);
		// The same Num label serves as NumManage's number and as the target of the color tween.
		Add<Scene6NumManage>(New("NumManage")).numLable = num;
		Scene6CreateCoin create = Add<Scene6CreateCoin>(New("CreateCoin"));
		create.gLeftCoin = Coin("LeftCoin", typeof(Scene6LeftCoinMove));
		create.gRightCoin = Coin("RightCoin", typeof(Scene6RightCoinMove));
		GameObject left = New("ImageButtonLeft");
		// With UIImageButton on each side, Touch reports a side as disabled while its isEnabled is
		// false.
		Add<UIImageButton>(left);
		Add<Scene6CoinButton1Clicked>(left);
		GameObject right = New("ImageButtonRight");
		Add<UIImageButton>(right);
		Add<Scene6CoinButton2Clicked>(right);
		UILabel time = Label("Time");
		Add<Scene6ShowTime>(time.gameObject);
		// The Time label carries Scene6ShowTime and also serves as the Timer's label.
		Add<Scene6Timer>(New("Timer")).timeLabel = time;
	}

	static GameObject Coin(string name, Type move)
	{
		GameObject coin = Sprite(name, "coin").gameObject;
		Add<Rigidbody>(coin);
		// The move script is added by its Type, so the left and right coins differ only in that
		// script.
		coin.AddComponent(move);
		return Engine.Prefab(coin);
	}

	// The result: GradeUI's BackButton goes home, AgainButton plays the stage again.
	static void Grade()
	{
		Add<ZkDc>(New("ZkDc"));
		// GameGrade.Awake takes the result branch because no fail tips are set here; it reads
		// every field filled below.
		GameGrade result = Add<GameGrade>(New("GameGrade"));

		ZkGameGrade bar = Add<ZkGameGrade>(New("GradeBar"));
		TextMesh[] texts = new TextMesh[6];
		// "SABCDE"[i] names ValueS for i = 0 through ValueE for i = 5, the order of the
		// assignments below.
		for (int i = 0; i < 6; i++) texts[i] = Add<TextMesh>(New("Value" + "SABCDE"[i], 0, 0, bar.gameObject));
		bar.gTextS = texts[0]; bar.gTextA = texts[1]; bar.gTextB = texts[2];
		bar.gTextC = texts[3]; bar.gTextD = texts[4]; bar.gTextE = texts[5];
		bar.gSyr = Sprite("Syr", "grade_syr", bar.gameObject, false).gameObject;
		bar.gProgress = Add<tk2dUIProgressBar>(New("Progress", 0, 0, bar.gameObject));
		bar.gScrollbar = Add<tk2dUIScrollbar>(New("Scrollbar", 0, 0, bar.gameObject));
		bar.gGradeShow = Add<tk2dSprite>(New("GradeLetter", 0, 0, bar.gameObject));
		bar.gAninS = Sprite("AnimS", "grade_anim_S", bar.gameObject, false).gameObject;
		bar.gAninA = Sprite("AnimA", "grade_anim_A", bar.gameObject, false).gameObject;
		bar.gAninB = Sprite("AnimB", "grade_anim_B", bar.gameObject, false).gameObject;
		bar.gAninC = Sprite("AnimC", "grade_anim_C", bar.gameObject, false).gameObject;
		bar.gAninD = Sprite("AnimD", "grade_anim_D", bar.gameObject, false).gameObject;
		bar.gAninE = Sprite("AnimE", "grade_anim_E", bar.gameObject, false).gameObject;
		result.gGameGrade = bar;

		ZkGradeUI ui = Add<ZkGradeUI>(New("GradeUI"));
		ui.gLableScore = Label("Score", ui.gameObject);
		ui.gGameOver = Add<UIPanel>(New("GameOver", 0, 0, ui.gameObject));
		// The back button sends ZkBack2MainMenu to GradeUI.
		Button("BackButton", ui.gameObject, "ZkBack2MainMenu", ui.gameObject);
		result.gGradeUI = ui;

		ZkRank rank = Add<ZkRank>(New("Rank"));
		rank.gHighScoreLabel = Label("Best", rank.gameObject);
		rank.gOwnScoreLabel = Label("Own", rank.gameObject);
		rank.gSprite = Sprite("Badge", "", rank.gameObject);
		Button("AgainButton", rank.gameObject, "RankRestart", rank.gameObject);
		result.gRank = rank;

		// GameGrade.Awake shows NewRecord only for a new best, and CoinReward only when coins were
		// earned.
		result.gNewRecord = Sprite("NewRecord", "new_record").gameObject;
		result.gCoinLabel = Label("CoinReward");
	}

	// An out: FailedTips (FailTipRestart) and FailedScore (FailRestart) offer the paid replay.
	static void FailTips()
	{
		GameGrade result = Add<GameGrade>(New("GameGrade"));
		// Setting gFailedTips makes GameGrade.Awake fill the fail tips and score and then return
		// early.
		StateFailedTips tips = Add<StateFailedTips>(New("FailedTips"));
		tips.sprite = Sprite("LosePicture", "", tips.gameObject);
		result.gFailedTips = tips;
		ZkMainFailedScore score = Add<ZkMainFailedScore>(New("FailedScore"));
		score.gGetScoreText = Label("GetScore", score.gameObject);
		score.gGoalScoreText = Label("GoalScore", score.gameObject);
		score.gScoreFailedClip = Clip("score_failed");
		result.gFailedScore = score;
		Add<OnBack2Main>(New("BackButton"));
	}
}
