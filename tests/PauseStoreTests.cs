// Pause, the paid replay, the not-enough-coins dialog, the Store and sounds.
using UnityEngine;
using Xunit;

public class PauseStoreTests
{
	/// <summary>
	/// Reads the enabled flag of the UIButton on PauseButton, which shows whether a press on the
	/// pause button is taken while the pause page is up.
	/// </summary>
	static bool PauseEnabled() { return Play.Find("PauseButton").GetComponent<UIButton>().enabled; }
	/// <summary>
	/// Reads AudioManager's private gSFX field when i is 0 and gSFX2 for any other i, by reflection
	/// on the singleton, so tests can inspect each source's played list.
	/// </summary>
	static AudioSource Sounds(int i)
	{
		return (AudioSource)typeof(AudioManager).GetField(i == 0 ? "gSFX" : "gSFX2", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(AudioManager.Instance);
	}

	[Fact]
	public void PauseStopsTimeAndATapInTheRightBoxContinues()
	{
		PestsTests.Enter();
		Play.Do("click PauseButton\nwait 0.5");
		// Pausing sets the time scale to 0, and the pause button is switched off so the page
		// cannot be opened twice.
		Assert.Equal(0, Time.timeScale);
		Assert.False(PauseEnabled());
		Assert.NotNull(Play.Find("PausePage"));
		// The second sound source stops while the game is paused.
		Assert.False(Sounds(1).isPlaying);
		string time = Play.Text("Time");
		// The Time label must not move, even after a second click on the disabled button and half
		// a second of waiting, because the clock is frozen and that click does not resume.
		Play.Do("click PauseButton\nwait 0.5");
		Assert.Equal(time, Play.Text("Time"));

		// The tap at (2, -2.3) is the right-hand box, the one that continues the game.
		Play.Do("tap 2 -2.3\nwait 0.3");
		Assert.Equal(1, Time.timeScale);
		Assert.True(PauseEnabled());
		Assert.Null(Play.Find("PausePage"));
		Assert.Contains("button", Sounds(0).played);
		// The clock runs again once the page is closed.
		Assert.NotEqual(time, Play.Text("Time"));
	}

	[Fact]
	public void TheCentreBoxGoesHome()
	{
		PestsTests.Enter();
		Play.Do("click PauseButton\ntap 0 -2.3\nwait 0.1");
		Assert.Equal("StateChoose", Application.loadedLevelName);
		// The time scale is back to 1, so the main page is not left frozen after going home from a
		// pause.
		Assert.Equal(1, Time.timeScale);
	}

	// Each paid replay: from the pause page, and the two on FailTips.
	[Theory]
	[InlineData("Xddg", "click PauseButton\ntap -2 -2.3")]
	[InlineData("FailTips", "click FailedTips FailTipRestart")]
	[InlineData("FailTips", "click FailedScore FailRestart")]
	public void AReplayWithACoinSpendsItAndStartsTheStageAgain(string scene, string replay)
	{
		PestsTests.Enter();
		// The coin is put only in BillingEntity; the database count checked below is read after
		// the coin is spent.
		BillingEntity.Instance().GoldCoinNum = 1;
		Play.Do("load " + scene + "\nwait 0.1\n" + replay + "\nwait 0.1");
		Assert.NotNull(Play.Find("CoinFailTips"));
		Assert.Equal(0, DbData.GetDbCoinNum());
		// The extra 1.3 s lets CoinFailTips finish before the stage scene loads again with its
		// Ready sign.
		Play.Do("wait 1.3");
		Assert.Equal("Xddg", Application.loadedLevelName);
		Assert.NotNull(Play.Find("Ready"));
		Assert.Equal(0, Engine.gErrors);
	}

	[Fact]
	public void AReplayWithoutACoinShowsTheDialogWhoseNoClosesItAndYesOpensTheStore()
	{
		PestsTests.Enter();
		Play.Do("click PauseButton\ntap -2 -2.3\nwait 0.1");
		Assert.NotNull(Play.Find("UnEnoughCoinDialog"));
		Assert.Null(Play.Find("PausePage"));
		// Answering No closes the dialog but leaves the game paused with the pause button live, so
		// the right box is needed to resume it.
		Play.Do("click No\nwait 0.1");
		Assert.Null(Play.Find("UnEnoughCoinDialog"));
		Assert.Equal(0, Time.timeScale);
		Assert.True(PauseEnabled());
		Play.Do("click PauseButton\nwait 0.1\ntap 2 -2.3\nwait 0.3");
		Assert.Equal(1, Time.timeScale);

		// Yes goes to the Store; re-entering the stage from the main page has to bring the time
		// scale back to 1.
		Play.Do("click PauseButton\nwait 0.1\ntap -2 -2.3\nwait 0.1\nclick Yes");
		Assert.Equal("Store", Application.loadedLevelName);
		Play.Do("click BackButton\nclick Stage3\nwait 0.1\nclick StartButton LoadLevel\nwait 0.1");
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void ABuyReachesBillingAndStaysUnpaid()
	{
		Play.Start("Store");
		Play.Do("wait 0.1\nclick Buy2\nwait 0.1");
		// A buy only calls onBuyCoin on the Android side; the coin count stays 0 until the payment
		// answer arrives.
		Assert.Equal(new[] { "onBuyCoin" }, AndroidJavaObject.gCalls.ToArray());
		Assert.Equal("0", Play.Text("Coins"));
		Assert.Equal(0, DbData.GetDbCoinNum());
	}

	[Fact]
	public void GetMoneyAddsCoinsAsTheAndroidSideWould()
	{
		Play.Start("Store");
		// Calls GetMoney with the amount as a string, the way the Android callback delivers it.
		Play.Find("StoreLogic").GetComponent<StoreLogic>().GetMoney("10");
		Play.Do("wait 0.1");
		Assert.Equal("10", Play.Text("Coins"));
		Assert.Equal(10, DbData.GetDbCoinNum());

		StoreLogic.FirstBuyActivity();
		PlayerPrefs.SetInt("NewHand", 1);
		StoreLogic.NewHandAcitvity();
		// Only onFirstBuy is recorded, so NewHandAcitvity makes no Android call once NewHand is 1.
		Assert.Equal(new[] { "onFirstBuy" }, AndroidJavaObject.gCalls.ToArray());
	}

	[Fact]
	public void WithTheSoundSettingOffNothingPlays()
	{
		PestsTests.Enter();
		PlayerPrefs.SetInt("PlayAudio", 0);
		Sounds(0).played.Clear();
		Sounds(1).played.Clear();
		Play.Do("click PauseButton\ntap 2 -2.3\nwait 0.3");
		PestsTests.ClearRound();
		// Clearing the round and waiting 6 s also covers the evaluation sounds, and both sources
		// must stay silent.
		Play.Do("wait 6");
		Assert.Empty(Sounds(0).played);
		Assert.Empty(Sounds(1).played);
	}
}
