// The device database, the stages read from it, and their scoring.
using System.Collections;
using UnityEngine;
using Xunit;

public class StageDataTests
{
	[Fact]
	public void FirstStartCopiesTheBundledDatabaseAndALaterStartKeepsTheDeviceCopy()
	{
		// With no device folder given, Start skips the copy for Logo, so the Logo scene has to
		// create the device database itself.
		string device = Play.Start("Logo");
		Play.Do("wait 1");
		Assert.True(System.IO.File.Exists(device + "/JNYX.db"));
		Assert.Equal("Scene5", DbData.GetDbSceneName(5));
		DbData.ChangeCoinNum(7);
		Play.Do("wait 3");
		Assert.Equal("StateChoose", Application.loadedLevelName);

		// Restarting on the same folder keeps that copy, so the 7 coins written before are read
		// back.
		Play.Start("Logo", device);
		Play.Do("wait 4");
		Assert.Equal(7, BillingEntity.Instance().GoldCoinNum);
		Assert.Equal(0, Engine.gErrors);
	}

	[Fact]
	public void StagesComeFromTheDatabaseAndGetSceneByIndexRefreshesOne()
	{
		Play.Start("StateChoose");
		ArrayList scenes = SceneGlobal.GetAllScenes();
		Assert.Equal(12, scenes.Count);
		SceneEntity third = (SceneEntity)scenes[2];
		Assert.Equal(new object[] { 3, "Xddg", "lock", 0 }, new object[] { third.Index, third.Name, third.Type, third.HighScore });
		Assert.Equal("open", StoreLogic.FindSceneState("Mzbxs"));

		DbData.SetDbType(3, "open");
		DbData.SaveToDB(3, 1400, 1600, 6);
		// Writing to the database does not change the cached entity; GetSceneByIndex(2) refreshes
		// that same object in place.
		Assert.Equal("lock", third.Type);
		Assert.Same(third, SceneGlobal.GetSceneByIndex(2));
		// SaveToDB(3, 1400, 1600, 6) reads back as best 1400, own 1600 and grade 6 shown as S.
		Assert.Equal(new object[] { "open", 1400, 1600, "S" }, new object[] { third.Type, third.HighScore, third.OwnScore, third.HighGrade });

		Assert.Equal("true", StoreLogic.UnlockScene(4));
		// UnlockScene(4) returns the string "true" and marks list entry 4, which is stage 5, as
		// buy; index 13 is out of range and returns "false".
		Assert.Equal("buy", ((SceneEntity)scenes[4]).Type);
		Assert.Equal("false", StoreLogic.UnlockScene(13));
		StoreLogic.UpdateData(12);
		Assert.Equal("open", ((SceneEntity)scenes[11]).Type);
	}

	[Fact]
	public void SceneListHandsEachIndexToItsClass()
	{
		Play.Start("StateChoose");
		// The tables are listed in stage order 1 to 12, and entry 6 of each is the S threshold,
		// which must grade back to 6.
		int[][] tables = { SceneMzbxs.gScores, Scene1.gScores, SceneXddg.gScores, SceneBwbl.gScores, Scene5.gScores, Scene6.gScores,
			SceneHxdr.gScores, Scene3.gScores, Scene4.gScores, SceneGzhdj.gScores, Scene2.gScores, SceneLzxxdn.gScores };
		for (int i = 1; i <= 12; i++)
		{
			SceneList stage = new SceneList(i);
			Assert.Equal(tables[i - 1][6], stage.EvaluateValues(6));
			Assert.Equal(6, stage.EvaluateGrade(tables[i - 1][6]));
		}
		Assert.Equal(0, new SceneList(13).EvaluateGrade(1));
	}

	[Theory]
	[InlineData(2, 45, 6)]
	[InlineData(2, 44, 5)]
	[InlineData(2, 6, 1)]
	[InlineData(2, 5, 0)]
	[InlineData(3, 1500, 6)]
	[InlineData(3, 1501, 5)]
	[InlineData(3, 3000, 1)]
	[InlineData(3, 3001, 0)]
	public void HigherAndLowerIsBetterTablesAtTheirEdges(int stage, int score, int grade)
	{
		Play.Start("StateChoose");
		// Stage 2 grades higher scores better, so 45 gives 6 and 5 gives 0; stage 3 grades lower
		// times better, so 1500 gives 6 and 3001 gives 0.
		Assert.Equal(grade, new SceneList(stage).EvaluateGrade(score));
	}

	[Fact]
	public void ARoundTimeIsGradedOneToFour()
	{
		// A round time up to 1.2 gives 1, 1.3 gives 2, 1.6 gives 3, and anything past that, such
		// as 1.61, gives 4.
		Assert.Equal(new[] { 1, 2, 3, 4 }, new[] { SceneXddg.EvaluateScore(1.2f), SceneXddg.EvaluateScore(1.3f), SceneXddg.EvaluateScore(1.6f), SceneXddg.EvaluateScore(1.61f) });
	}
}
