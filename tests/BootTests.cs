/*
 * Checks that booting the game for a given set of build flags sets up the screen, the frame rate,
 * the ad manager object and the list of loaded scenes. Each test builds a scene from flag strings
 * through the shared base class, boots it, then reads the LoadMainLoop component and engine
 * statics. One test builds without booting and steps frames itself to time the splash screens. The
 * theories map each flag set to its expected TV, mobile and ad states, or each title to its animal
 * scene.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The boot.
public class BootTests : GameTest {
	[Fact]
	public void Boot_SetsTheScreenLoadsTheMenuAndTheTitlesAnimals() {
		Boot("FreeVersion", "AndroidVersion", "AssassinGame");
		LoadMainLoop boot = Get<LoadMainLoop>();
		// The five menu scenes come first and the title's animal scenes follow; this title expects
		// three animal scenes.
		Assert.Equal(new[] { "MainMenu - Plants", "MainMenu - Tree", "MainMenu - All Plants", "MainMenu - All Trees", "MainMenu - Terrrain", "AnimalsSafari", "AnimalsIceAge", "AnimalsDinosaur" }, Program.Scenes());
		Assert.False(boot.TVVersion);
		Assert.True(boot.MobileVersion);
		Assert.True(boot.ChartboostManagerObj.activeSelf);
		// In Unity, -1 is the never-sleep timeout.
		Assert.Equal(-1, Screen.sleepTimeout);
		Assert.True(Screen.autorotateToLandscapeLeft && !Screen.autorotateToLandscapeRight && !Screen.autorotateToPortrait && !Screen.autorotateToPortraitUpsideDown);
		// Once boot is over, the splash holder and every splash entry are expected to be
		// destroyed.
		Assert.True(boot.SplashesObj == null && boot.SplashObj.All(splash => splash == null));
		Assert.Equal(30, Application.targetFrameRate);
		Assert.Equal(ThreadPriority.Normal, Application.backgroundLoadingPriority);
	}

	[Fact]
	public void Boot_ShowsEachSplashForItsTimeAfterItsScene() {
		// Build without Boot, so that this test drives the frames and can watch the scenes load
		// one by one.
		Build("AssassinGame");
		LoadMainLoop boot = Get<LoadMainLoop>();
		Dictionary<int, float> asked = new Dictionary<int, float>();
		bool secondSplashShown = false;
		// Boot ends with a target frame rate of 30, as the first test shows, so the loop uses that
		// value to know boot is over.
		while (Application.targetFrameRate != 30) {
			Host.Frame();
			// TryAdd keeps only the first time each scene count was reached; for example, count 4
			// first seen at 3.0 s and count 5 at 5.1 s gives a gap of 2.1 s.
			asked.TryAdd(SceneManager.sceneCount, Time.time);
			// While five scenes are loaded, the second splash should be up and the first hidden;
			// the flag keeps the reading from the last frame at that count.
			if (SceneManager.sceneCount == 5) {
				secondSplashShown = !boot.SplashObj[0].activeSelf && boot.SplashObj[1].activeSelf;
			}
		}
		// Each splash must stay at least 2 s before the next scene is loaded.
		Assert.True(asked[4] - asked[3] >= 2 && asked[5] - asked[4] >= 2);
		Assert.True(secondSplashShown);
	}

	[Theory]
	[InlineData("MacVersion", true, false, false)]
	[InlineData("Win10Version Desktop", true, false, false)]
	[InlineData("Win10Version Handheld", false, true, false)]
	[InlineData("FBVersion", true, false, false)]
	[InlineData("IOSTVVersion", true, false, true)]
	[InlineData("IpadVersion", false, true, true)]
	[InlineData("UniversalVersion", false, true, true)]
	public void Boot_DerivesTVMobileAndAdsFromTheBuild(string flags, bool tv, bool mobile, bool ads) {
		// The flags are split on spaces, so "Win10Version Desktop" is passed as two separate
		// flags.
		Boot(flags.Split(' '));
		LoadMainLoop boot = Get<LoadMainLoop>();
		Assert.Equal(tv, boot.TVVersion);
		Assert.Equal(mobile, boot.MobileVersion);
		Assert.Equal(ads, boot.ChartboostManagerObj.activeSelf);
		// Only one row expects each of these to be true, so the same theory also checks that every
		// other row leaves them false.
		Assert.Equal(flags == "Win10Version Desktop", boot.Win10PCVersion);
		Assert.Equal(flags == "Win10Version Handheld", boot.Win10MobileVersion);
		Assert.Equal(flags == "MacVersion", Screen.fullScreen && !Cursor.visible && Cursor.lockState == CursorLockMode.Locked);
		Assert.Equal(flags == "IpadVersion", Screen.autorotateToLandscapeRight);
	}

	[Theory]
	[InlineData("TrophyHuntGame", "AnimalsTrophy")]
	[InlineData("ZombieIceAgeGame", "AnimalsIceAge")]
	[InlineData("Safari2Game", "AnimalsSafari")]
	[InlineData("DinoSafariGame", "AnimalsDinosaur")]
	[InlineData("Safari4x4Game", "Animals4x4Safari")]
	public void Boot_AddsTheTitlesAnimalScene(string title, string animals) {
		Boot(title);
		// Skip(5) passes over the menu scenes, and Single requires exactly one animal scene for
		// these titles.
		Assert.Equal(animals, Program.Scenes().Skip(5).Single());
	}
}
