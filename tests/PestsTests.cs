// The pests stage, stage 3, from the main page to the Grade or the FailTips scene.
using System.Linq;
using UnityEngine;
using Xunit;

public class PestsTests
{
	static int Pests()
	{
		return Engine.Objects.Count(go => go.name.StartsWith("Pest") && go.name.EndsWith("(Clone)"));
	}

	// From the main page through the play screen into the pests stage, to the first round; stage 4
	// is "buy", as after stage 2.
	internal static void Enter(int best = 0)
	{
		Play.Start("StateChoose");
		Play.Open(3);
		DbData.SetDbType(4, "buy");
		if (best > 0) DbData.SaveToDB(3, best, best, 6);
		Play.Do("load StateChoose\nclick Stage3\nwait 0.1\nclick StartButton LoadLevel\nwait 2.5");
	}

	internal static void ClearRound()
	{
		while (Pests() > 0) Play.Do("click KillButton2\nwait 0.2");
	}

	// A first score is saved; a better best stays.
	[Theory]
	[InlineData(0, true)]
	[InlineData(1, false)]
	public void SevenClearedRoundsAreRecordedOpenTheNextStageAndTheGradeScene(int best, bool saved)
	{
		Enter(best);
		Assert.Equal("Xddg", Application.loadedLevelName);
		Assert.NotNull(Play.Find("PauseButton"));
		for (int round = 0; round < 7; round++)
		{
			Assert.InRange(Pests(), 1, 12);
			ClearRound();
			Play.Do("wait 0.6");
			Assert.NotNull(Play.Find("Evaluate"));
			Play.Do("wait 1");
		}
		Play.Do("wait 0.1");
		Assert.Equal("Grade", Application.loadedLevelName);
		int own = int.Parse(Play.Text("Own"));
		Assert.Equal(saved ? own : best, DbData.GetDbHighScore(3));
		Assert.Equal(saved, Play.Find("NewRecord") != null);
		Assert.Equal(new[] { "open", "buy" }, new[] { DbData.GetDbType(4), DbData.GetDbType(5) });
		Assert.Equal(0, Engine.gErrors);
	}
}

public class PestsOutTests
{
	[Fact]
	public void AKillPressRightAfterARoundIsClearedIsAnOutToFailTips()
	{
		PestsTests.Enter();
		PestsTests.ClearRound();
		Play.Do("click KillButton1\nwait 2.6");
		Assert.Equal("FailTips", Application.loadedLevelName);
		Assert.Equal("sprite_lose_scene3", Play.Sprite("LosePicture"));
		Assert.Equal("0", Play.Text("GetScore"));
		Assert.Equal("3000", Play.Text("GoalScore"));
		Assert.Contains("score_failed", AudioManager.Instance.GetComponent<AudioSource>().played);
	}

	// A restart through the hub, as the fail page's resume asks, plays a new run.
	[Fact]
	public void ARestartAfterAnOutPlaysANewRun()
	{
		PestsTests.Enter();
		PestsTests.ClearRound();
		Play.Do("click KillButton1\nwait 0.1");
		ZkDc.Instance().Aticle3StartGameHandler();
		Play.Do("wait 2.6");
		Assert.Equal("Xddg", Application.loadedLevelName);
		Assert.Null(Play.Find("Evaluate"));
		PestsTests.ClearRound();
		Play.Do("wait 0.6");
		Assert.NotNull(Play.Find("Evaluate"));
	}

	[Fact]
	public void APressHalfASecondAfterTheRoundIsNoOut()
	{
		PestsTests.Enter();
		PestsTests.ClearRound();
		Play.Do("wait 0.5\nclick KillButton1\nwait 2.6");
		Assert.Equal("Xddg", Application.loadedLevelName);
	}
}
