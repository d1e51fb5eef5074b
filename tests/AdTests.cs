using System;
using ChartboostSDK;
using UnityEngine;
using Xunit;

// The ads and their rewarded videos.
public class AdTests : GameTest {
	// The video button as the menu or the game-over screen has it: check, then show.
	void Press(bool die, bool check = true) {
		ChartboostManager ads = Get<ChartboostManager>();
		if (die) {
			if (check) {
				ads.DieVideoAvailableCheck();
			}
			ads.ShowDieVideo();
		} else {
			if (check) {
				ads.UpgradesVideoAvailableCheck();
			}
			ads.ShowUpgradesVideo();
		}
	}

	[Fact]
	public void AdSetup_HandsTheCredentialsToTheSdkAndCachesBothVideos() {
		Boot("FreeVersion", "AndroidVersion", "AssassinGame");
		Assert.Equal("ANDROID_FREE_ASSASSIN_APP_ID", Get<ChartboostManager>().AppId);
		Assert.Equal("ANDROID_FREE_ASSASSIN_APP_SIGNATURE", Get<ChartboostManager>().AppSignature);
		Assert.True(Chartboost.hasRewardedVideo(CBLocation.MainMenu) && Chartboost.hasRewardedVideo(CBLocation.GameOver));
	}

	[Theory]
	[InlineData("FreeVersion AllUnlockedVersion AndroidVersion IceAgeGame", "ANDROID_FREE_ICEAGE_APP_ID")]
	[InlineData("FreeVersion AndroidVersion AssassinGame Safari4x4Game", "ANDROID_FREE_SAFARI4X4_APP_ID")]
	[InlineData("AllUnlockedVersion IOSTVVersion DinoSafariGame", "TVOS_UNLOCKED_DINOSAFARI_APP_ID")]
	[InlineData("AllUnlockedVersion UniversalVersion AssassinGame", "UNIVERSAL_UNLOCKED_ASSASSIN_APP_ID")]
	[InlineData("IpadVersion Safari2Game", "IPAD_PAID_SAFARI2_APP_ID")]
	[InlineData("FreeVersion AndroidVersion", "INSPECTOR_APP_ID")]
	public void AdSetup_PicksTheCredentialsForEditionStoreAndTitle(string flags, string appId) {
		Build(flags.Split(' '));
		// Set between Build and Program.Boot because components start on the next frame. That puts
		// this inspector value in place before Start picks the credentials; the last row names no
		// title and expects this value to stay.
		Get<ChartboostManager>().AppId = "INSPECTOR_APP_ID";
		Program.Boot();
		Assert.Equal(appId, Get<ChartboostManager>().AppId);
	}

	[Fact]
	public void UpgradesVideo_WatchedToTheEnd_RewardsSungasAndBringsTheSoundBack() {
		Boot("FreeVersion", "AndroidVersion", "AssassinGame");
		MenuMainLoop menu = Get<MenuMainLoop>();
		bool quietDuringVideo = false;
		Action<CBLocation> watch = location => quietDuringVideo = AudioListener.pause && !menu.MusicTheme.isPlaying && menu.MusicTheme.volume == 0;
		Chartboost.willDisplayVideo += watch;
		Press(false);
		// The event is static and would outlive the test, so the handler comes off before the
		// asserts.
		Chartboost.willDisplayVideo -= watch;
		Assert.True(quietDuringVideo);
		// 10 is the menu's default VideoSungas.
		Assert.Equal(10, menu.Sungas);
		Assert.False(AudioListener.pause);
		Assert.True(menu.MusicTheme.isPlaying && menu.MusicTheme.volume == 1);
	}

	[Fact]
	public void DieVideo_WatchedToTheEnd_LetsThePlayerGoOn() {
		Boot("FreeVersion", "AndroidVersion", "AssassinGame");
		bool pausedDuringVideo = false;
		Action<CBLocation> watch = location => pausedDuringVideo = AudioListener.pause;
		Chartboost.willDisplayVideo += watch;
		Press(true);
		Chartboost.willDisplayVideo -= watch;
		Assert.True(pausedDuringVideo);
		Assert.False(Get<MainLoop>().GameOverPanel.activeSelf);
		Assert.False(AudioListener.pause);
	}

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void Video_ClosedEarly_GivesNoReward(bool die) {
		Boot("FreeVersion", "AndroidVersion", "AssassinGame");
		Chartboost.closeNextVideoEarly = true;
		Press(die);
		Assert.Equal(0, Get<MenuMainLoop>().Sungas);
		Assert.True(Get<MainLoop>().GameOverPanel.activeSelf);
		Assert.False(AudioListener.pause);
		// The menu music is expected back only after the upgrades video, not after the die video.
		Assert.Equal(!die, Get<MenuMainLoop>().MusicTheme.isPlaying);
	}

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void Video_NotReady_OnlyAsksForANewOne(bool die) {
		Boot("FreeVersion", "AndroidVersion", "AssassinGame");
		MenuMainLoop menu = Get<MenuMainLoop>();
		// Without auto caching, the first press uses up the only cached video.
		Chartboost.setAutoCacheAds(false);
		Press(die);
		menu.MainLoop.GameOverPanel.SetActive(true);
		int sungas = menu.Sungas;
		bool music = menu.MusicTheme.isPlaying;
		// Skipping the check sends the show to the SDK with nothing ready, which raises
		// didFailToLoadRewardedVideo. The test expects a new video to be cached in answer.
		Press(die, false);
		Assert.False(die ? Get<ChartboostManager>().DieRewardedVideoAvailable : Get<ChartboostManager>().UpgradesRewardedVideoAvailable);
		Assert.True(Chartboost.hasRewardedVideo(die ? CBLocation.GameOver : CBLocation.MainMenu));
		Assert.Equal(sungas, menu.Sungas);
		Assert.Equal(music, menu.MusicTheme.isPlaying);
		Assert.True(menu.MainLoop.GameOverPanel.activeSelf);
		Assert.False(AudioListener.pause);
	}

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void Video_FailedToLoad_CountsAsFailed(bool die) {
		// A zombie build has no credentials, so the SDK has no video to play.
		Boot("FreeVersion", "AndroidVersion", "ZombieFortress");
		// Paused by hand so that the assert below shows the failure path resumed the sound.
		AudioListener.pause = true;
		Chartboost.showRewardedVideo(die ? CBLocation.GameOver : CBLocation.MainMenu);
		Assert.False(AudioListener.pause);
		Assert.Equal(0, Get<MenuMainLoop>().Sungas);
		Assert.True(Get<MainLoop>().GameOverPanel.activeSelf);
	}
}
