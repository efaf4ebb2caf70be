// The fish (stage 9), Scene5 (stage 5) and Scene6 (stage 6), each through its scene.
using System.Linq;
using UnityEngine;
using Xunit;

public class StagesTests
{
	// From the main page into the stage's scene.
	static void Enter(int stage)
	{
		Play.Start("StateChoose");
		Play.Open(stage);
		// No wait follows the start click; each test waits as long as its scene needs.
		Play.Do("load StateChoose\nclick Stage" + stage + "\nwait 0.1\nclick StartButton LoadLevel");
	}

	// Presses while the fish is below aim(gap y) of the next gap, for at most the given seconds.
	static void Steer(float seconds, float offset)
	{
		GameObject fish = Play.Find("Fish");
		// Runs at 60 steps a second and stops early once the fish scene has ended.
		for (int f = 0; f < seconds * 60 && Application.loadedLevelName == "Scene4"; f++)
		{
			// Takes the nearest stone whose x is ahead of fish.x - 0.8, so a gap the fish is still
			// passing through counts as the next gap.
			GameObject gap = Engine.Objects.Where(go => go.name == "Stone(Clone)" && go.transform.position.x > fish.transform.position.x - 0.8f)
				.OrderBy(go => go.transform.position.x).FirstOrDefault();
			float aim = (gap == null ? 0 : gap.transform.position.y) + offset;
			// For example, a gap at y 1.0 with offset -0.3 gives an aim of 0.7, so a fish at 0.5
			// presses and a fish at 0.8 releases.
			Play.Do((fish.transform.position.y < aim ? "press" : "release") + " Control\nwait 0.016");
		}
	}

	[Fact]
	public void TheFishScoresThroughGapsUntilAStoneEndsTheGameWithARecord()
	{
		Enter(9);
		Play.Do("wait 1\npress Control");
		Assert.NotNull(Play.Find("Ready"));
		Play.Do("wait 2.1");
		Assert.Null(Play.Find("Ready"));
		// Aiming 0.3 below each gap passes 2 to 5 gaps in 12 s; aiming 2 above the gap later
		// drives the fish into a stone.
		Steer(12, -0.3f);
		Assert.Equal("Scene4", Application.loadedLevelName);
		int score = int.Parse(Play.Text("Score"));
		Assert.InRange(score, 2, 5);

		Steer(5, 2f);
		Play.Do("wait 0.1");
		Assert.Equal("Grade", Application.loadedLevelName);
		int own = int.Parse(Play.Text("Own"));
		// The final score may be one higher than the last reading, by a gap passed just before the
		// crash.
		Assert.InRange(own, score, score + 1);
		Assert.Equal(own, DbData.GetDbHighScore(9));
		Assert.NotNull(Play.Find("NewRecord"));
		Assert.Equal(0, Engine.gErrors);
	}

	[Fact]
	public void Scene5SightsStoppedAtTheLineScoreAndEndInARecord()
	{
		Enter(5);
		Play.Do("wait 0.5\nclick Button1\nclick AgainButton ZkGameResume\nwait 0.1");
		GameObject[] sights = Engine.Objects.Where(go => go.name == "Sight(Clone)").OrderBy(go => go.transform.position.x).ToArray();
		Assert.Equal(3, sights.Length);
		// All three sights start below -2.5 and moving; each is stopped once it reaches 0.98 or
		// higher.
		Assert.True(sights.All(go => go.transform.position.y < -2.5f && go.GetComponent<Scene5SightMove>().enabled));
		// 300 steps of 0.016 s come to about 4.8 s of play.
		for (int f = 0; f < 300; f++)
		{
			for (int i = 0; i < 3; i++)
				if (sights[i].GetComponent<Scene5SightMove>().enabled && sights[i].transform.position.y >= 0.98f) Play.Do("click Button" + (i + 1));
			Play.Do("wait 0.016");
		}
		Assert.Equal("Grade", Application.loadedLevelName);
		int own = int.Parse(Play.Text("Own"));
		Assert.InRange(own, 0, 40);
		Assert.Equal(own, DbData.GetDbHighScore(5));
		Assert.Equal("+5", Play.Text("CoinReward"));
	}

	[Fact]
	public void Scene6ShowsTheTimeItsCoinsAlternateAndFallAwayAndThreeTargetsEndInARecord()
	{
		Enter(6);
		// Two quick left clicks must make only one coin, because coins alternate sides.
		Play.Do("wait 1.1\nclick ImageButtonLeft\nclick ImageButtonLeft\nwait 0.5");
		Assert.Equal(1, Engine.Objects.Count(go => go.name.EndsWith("Coin(Clone)")));
		Assert.StartsWith("0.5", Play.Text("Time"));
		Play.Do("wait 2");
		Assert.Null(Play.Find("LeftCoin"));
		int clicks = 1;
		// Alternates clicks starting on the right, capped at 100 clicks in case the scene never
		// ends.
		for (bool left = false; Application.loadedLevelName == "Scene6" && clicks < 100; left = !left, clicks++)
			Play.Do("click ImageButton" + (left ? "Left" : "Right") + "\nwait 0.1");
		Assert.Equal("Grade", Application.loadedLevelName);
		Assert.InRange(clicks, 3, 57);
		int own = int.Parse(Play.Text("Own"));
		Assert.Equal(own, DbData.GetDbHighScore(6));
	}
}
