// The main page, the play screen, navigation, the result rules and the Grade scene.
using UnityEngine;
using Xunit;

public class ScreensTests
{
	[Fact]
	public void ChoosingAnOpenStageOpensItsPlayScreenAndAShutOneStaysShut()
	{
		Play.Start("StateChoose");
		Play.Open(3);
		// Stage 3 is opened with a saved best of 2000 at grade 3, while stage 4 stays shut.
		DbData.SaveToDB(3, 2000, 2000, 3);
		Play.Do("load StateChoose\nwait 0.1\nclick Stage4\nwait 0.1");
		Assert.Null(Play.Find("PlayPage"));
		Assert.Equal("main_lock_on", Play.Sprite("Stage4"));
		// A shut stage shows main_lock_on and an open one shows main_lock_off.
		Assert.Equal("main_lock_off", Play.Sprite("Stage3"));

		Play.Do("click Stage3\nwait 0.1");
		Assert.Equal(3, SceneGlobal.CurScene.Index);
		Assert.Equal("sprite_state_03", Play.Sprite("Snap"));
		Assert.Equal("sprite_play_stage3", Play.Sprite("Tips"));
		// 1500 is stage 3's S target, the same edge that grades 6 in the stage data tests.
		Assert.Equal("1500", Play.Text("ValueS"));
		// The slider is compared to 4/6 to three decimal places.
		Assert.Equal(4 / 6f, Play.Find("GradeSlider").GetComponent<UISlider>().value, 3);
		Assert.Equal(3, PlayerPrefs.GetInt("returnState"));
		Play.Do("click StartButton LoadLevel");
		Assert.Equal("Xddg", Application.loadedLevelName);
	}

	[Fact]
	public void NavigationButtonsLoadTheirScenes()
	{
		Play.Start("StateChoose");
		Play.Do("click StateItem LoadLevel");
		Assert.Equal("StateChoose", Application.loadedLevelName);
		Play.Do("click StoreButton");
		Assert.Equal("Store", Application.loadedLevelName);
		Play.Do("click BackButton");
		Assert.Equal("StateChoose", Application.loadedLevelName);
		Play.Do("click LogoButton");
		Assert.Equal("Logo", Application.loadedLevelName);
		// An unknown scene name loads nothing, so Logo stays loaded.
		Play.Do("load Nowhere");
		Assert.Equal("Logo", Application.loadedLevelName);
	}

	[Fact]
	public void AFirstSGivesFiveCoinsOnceAndGradeTwoOpensTheNextStage()
	{
		Play.Start("StateChoose");
		DbData.SetDbType(4, "buy");
		// A first grade-6 run on stage 3 pays 5 coins into both BillingEntity and the database,
		// opens stage 4 and marks stage 5 as buy.
		StoreLogic.PlayScene(3, 1400, 6);
		Assert.Equal(5, BillingEntity.Instance().GoldCoinNum);
		Assert.Equal(5, DbData.GetDbCoinNum());
		Assert.Equal(new[] { "open", "buy" }, new[] { DbData.GetDbType(4), DbData.GetDbType(5) });
		DbData.SaveToDB(3, 1400, 1400, 6);
		// With 1400 already saved at grade 6, a second S run pays nothing more.
		StoreLogic.PlayScene(3, 1300, 6);
		Assert.Equal(5, BillingEntity.Instance().GoldCoinNum);

		// Grade 1 on stage 5 leaves stage 6 locked; grade 2 on the last stage, 12, leaves it
		// locked.
		StoreLogic.PlayScene(5, 3000, 1);
		Assert.Equal("lock", DbData.GetDbType(6));
		StoreLogic.PlayScene(12, 100, 2);
		Assert.Equal("lock", DbData.GetDbType(12));
	}

	[Fact]
	public void StageSevenOpensAfterStageSixIsDOrBetterWithFiveSGrades()
	{
		Play.Start("StateChoose");
		DbData.SaveToDB(6, 400, 400, 2);
		StoreLogic.PlayScene(3, 2000, 3);
		Assert.Equal("lock", DbData.GetDbType(7));
		// Stage 7 opens only once the SNum count in PlayerPrefs reaches 5, on top of stage 6 being
		// graded.
		PlayerPrefs.SetInt("SNum", 5);
		StoreLogic.PlayScene(3, 2000, 3);
		Assert.Equal(new[] { "open", "buy" }, new[] { DbData.GetDbType(7), DbData.GetDbType(8) });
	}

	// The Grade scene after a pests run of 1700 ms (grade A) with a new record and a first S reward.
	static void Grade()
	{
		Play.Start("StateChoose");
		SceneEntity stage = Play.Choose(3);
		stage.OwnScore = 1700;
		stage.HighScore = 1600;
		GameGrade.isNewRecode = true;
		GameGrade.coinNum = 5;
		// The 3 s wait lets the bar and grade animation finish before the asserts.
		Play.Do("load Grade\nwait 3");
	}

	[Fact]
	public void TheGradeSceneBarStopsInTheGradesBandAndShowsTheResult()
	{
		Grade();
		float bar = Play.Find("Progress").GetComponent<tk2dUIProgressBar>().Value;
		// The bar must settle between 5/7 and 6/7, about 0.714 to 0.857, the band of grade A.
		Assert.InRange(bar, 5 / 7f, 6 / 7f);
		Assert.True(Play.Find("AnimA").activeSelf);
		Assert.Null(Play.Find("AnimS"));
		Assert.Equal("1700", Play.Text("Score"));
		Assert.Equal(new[] { "1600", "1700", "+5" }, new[] { Play.Text("Best"), Play.Text("Own"), Play.Text("CoinReward") });
		Assert.Equal("sprite_state_03", Play.Sprite("Badge"));
		Assert.NotNull(Play.Find("NewRecord"));
		Assert.Equal("1500", Play.Find("ValueS").GetComponent<TextMesh>().text);
		// The Grade scene clears the new-record flag after reading it, so the flag does not carry
		// over to the next run.
		Assert.False(GameGrade.isNewRecode);
	}

	[Fact]
	public void TheGradeSceneRestartsTheStageOrGoesHome()
	{
		Grade();
		Play.Do("click AgainButton");
		Assert.Equal("Xddg", Application.loadedLevelName);
		Play.Do("load Grade\nwait 0.1\nclick BackButton");
		Assert.Equal("StateChoose", Application.loadedLevelName);
		Assert.Equal(0, Engine.gErrors);
	}
}
