/*
 * Boots the game. Awake sets frame rate, screen and orientation rules and derives the TV and
 * mobile flags from the platform flags set in the Inspector; the Start coroutine then loads the
 * main menu scenes additively behind two splash screens. Start waits on each async load and on
 * each splash's display time, swaps the first splash for the second partway through, then adds the
 * animal scenes chosen by the game flags. It finishes by destroying the splash objects and setting
 * loading priority and frame rate to their in-game values.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;

public class LoadMainLoop : MonoBehaviour {
	// Begin MyStuff
	public bool FreeVersion;
	public bool AllUnlockedVersion;
	
	[Header("Only Mobile Version")]
	public bool MobileVersion;
	
	[Header("TV Versions")]
	public bool AmazonTVVersion;
	public bool AndroidTVVersion;
	public bool IOSTVVersion;
	public bool TVVersion;
	
	[Header("Mac Versions")]
	public bool MacVersion;

	[Header("FB Versions")]
	public bool FBVersion;
	public bool FBWebGLVersion;
	
	[Header("W10 Versions")]
	public bool Win10Version;
	public bool Win10MobileVersion;
	public bool Win10TabletVersion;
	public bool Win10PCVersion;	
	
	[Header("Android Versions")]
	public bool AndroidVersion;
	[HideInInspector]
	public bool LowVersion = true;
	public bool AmazonVersion;
	public bool KindleVersion;
	public bool AmazonUnderVersion;

	[Header("IOS Versions")]
	public bool UniversalVersion;
	public bool IphoneVersion;
	public bool IpadVersion;
	[HideInInspector]
	public bool AppleWatch;
	public bool GameCenter;
	[HideInInspector]
	public bool ZombieGame;
	[HideInInspector]
	public bool ZombieFortress;
	[HideInInspector]
	public bool ZombieDinoGame;
	[HideInInspector]
	public bool ZombieIceAgeGame;
	[HideInInspector]
	public bool ZombieSafariGame;
	[HideInInspector]
	public bool ZombieTrophyGame;

	[Header("Game Versions")]
	public bool AssassinGame;
	public bool IceAgeGame;
	public bool Safari2Game;
	public bool Dino2Game;
	public bool TrophyHuntGame;
	public bool DinoSafariGame;
	public bool Safari4x4Game;

	[HideInInspector]
	public bool NightTrophyGame;
	[HideInInspector]
	public bool NightIceAgeGame;
	[HideInInspector]
	public bool NightDinoGame;
	[HideInInspector]
	public bool NightSafariGame;
	[HideInInspector]
	public bool NightZombieGame;
	
	[HideInInspector]
	public int AndroidQuality;
	//END MyStuff
	
	[Header("Splashes")]
	public GameObject SplashesObj;
	public GameObject[] SplashObj;
	public AsyncOperation async;
	
	[Header("Player Texture Materials")]
	public Material PlayerMaterial;
	public Material PlayerInvMaterial;

	[Header("Texture Swap")]
	public Material RadarMapMaterial;
	public Material GrassSafariMaterial;
	public Material SpruceMaterial;
	public Material SpruceSnowMaterial;
	public Material FernMaterial;
	public Material FernSnowMaterial;
	public Material TropicalFernMaterial;

	[Header("Safari/Dino/Ice Age - Splat 2")]
	public Material IslandDinoMaterial;
	public Material IslandSafariMaterial;
	public Material IslandIceAgeMaterial;
	
	[Header("Outside Scripts")]
	public GameObject ChartboostManagerObj;
	public ChartboostManager ChartboostManager;
	public OurStoreKitEventListener OurStoreKitScript;

	public USplashScreen USplashScreen1;
	public USplashScreen USplashScreen2;

	void Awake() { //This is the first thing to run.
		// High background priority speeds up the async scene loads in Start; Start sets it back to
		// Normal at the end.
		Application.backgroundLoadingPriority = ThreadPriority.High;
		// -1 lets the platform use its default frame rate while loading; Start caps it at 30 when
		// done.
		Application.targetFrameRate = -1;
		// Keeps the screen from dimming while the game runs.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		Screen.autorotateToPortrait = false;
		Screen.autorotateToPortraitUpsideDown = false;
		Screen.autorotateToLandscapeLeft = true;
		// Only iPad builds may rotate to either landscape side; all others stay in landscape left.
		if (IpadVersion) {
			Screen.autorotateToLandscapeRight = true;
		} else
			Screen.autorotateToLandscapeRight = false;
					
		// Chartboost stays active only for Android, iPhone, iPad, Universal and the three TV
		// builds; every other build disables its object, so ChartboostManagerObj must be assigned
		// for those builds.
		if (!AndroidVersion && !IphoneVersion && !IpadVersion && !UniversalVersion && !AndroidTVVersion && !AmazonTVVersion && !IOSTVVersion) { 
			ChartboostManagerObj.SetActive(false);
		}
				
		// A Windows 10 build picks PC or mobile at run time from the device type, and only the
		// derived PC flag feeds the TV check below.
		if (Win10Version) {
			if (UnityEngine.SystemInfo.deviceType == DeviceType.Desktop) {
				Win10PCVersion = true;
			} else
				Win10MobileVersion = true;
		}
		
		// TVVersion is always recomputed here, so its Inspector value is ignored. Mac, Windows 10
		// PC and FB builds count as TV builds too.
		if (AndroidTVVersion || AmazonTVVersion || IOSTVVersion || MacVersion || Win10PCVersion || FBVersion) {
			TVVersion = true;
		} else 
			TVVersion = false;
		
		// MobileVersion is recomputed as well: true unless the build counts as TV, Mac, Windows 10
		// PC or FB.
		MobileVersion = true;
		if (MacVersion || Win10PCVersion || TVVersion || FBVersion) {
			MobileVersion = false;
		}
		
		if (MacVersion) {
			Screen.fullScreen = true;
			Cursor.visible = false;
			Cursor.lockState = CursorLockMode.Locked;
		}
		// Turns off OnGUI layout passes for this component.
		useGUILayout = false;
	}

	// Use this for initialization
	IEnumerator Start () {
		// Synchronous additive loads finish on the next frame, not when the call returns, so these
		// two menu scenes load alongside the async ones below.
		SceneManager.LoadScene("MainMenu - Plants", LoadSceneMode.Additive);
		SceneManager.LoadScene("MainMenu - Tree", LoadSceneMode.Additive);
		
		async = SceneManager.LoadSceneAsync("MainMenu - All Plants", LoadSceneMode.Additive);
		yield return async;
		// Holds the first splash for the time set in USplashScreen1's first entry, counted after
		// the async scene has finished loading.
		yield return new WaitForSeconds(USplashScreen1.m_SplashScreens[0].m_time);
		
		async = SceneManager.LoadSceneAsync("MainMenu - All Trees", LoadSceneMode.Additive);
		yield return async;
		// SplashObj needs at least two entries: index 0 is hidden and index 1 shown between the
		// first and second waits.
		SplashObj[0].SetActive(false);
		SplashObj[1].SetActive(true);		
		yield return new WaitForSeconds(USplashScreen2.m_SplashScreens[0].m_time);
		
		async = SceneManager.LoadSceneAsync("MainMenu - Terrrain", LoadSceneMode.Additive);
		yield return async;
		
		// Game flags are not exclusive: AssassinGame together with IceAgeGame, for example, loads
		// AnimalsIceAge twice as separate additive copies.
		if (AssassinGame) {
			SceneManager.LoadScene("AnimalsSafari", LoadSceneMode.Additive);
			SceneManager.LoadScene("AnimalsIceAge", LoadSceneMode.Additive);
			SceneManager.LoadScene("AnimalsDinosaur", LoadSceneMode.Additive);
		}
		
		if (TrophyHuntGame || ZombieTrophyGame) {
			SceneManager.LoadScene("AnimalsTrophy", LoadSceneMode.Additive);
		}
		
		if (IceAgeGame || ZombieIceAgeGame) {
			SceneManager.LoadScene("AnimalsIceAge", LoadSceneMode.Additive);
		}
		
		if (Safari2Game || ZombieSafariGame) {
			SceneManager.LoadScene("AnimalsSafari", LoadSceneMode.Additive);	
		}
		
		// DinoSafariGame shares the dinosaur scene with Dino2Game and ZombieDinoGame.
		if (Dino2Game || ZombieDinoGame || DinoSafariGame) {
			SceneManager.LoadScene("AnimalsDinosaur", LoadSceneMode.Additive);
		}

		if (Safari4x4Game) {
			SceneManager.LoadScene("Animals4x4Safari", LoadSceneMode.Additive);
		}
		
		// Destroy takes effect at the end of the frame, and every SplashObj entry is removed, not
		// just the one shown.
		Destroy(SplashesObj);
		foreach (GameObject gameobject in SplashObj) {
			Destroy(gameobject);
		}
		
		Application.backgroundLoadingPriority = ThreadPriority.Normal;
		// From here the game runs capped at 30 fps with normal loading priority.
		Application.targetFrameRate = 30;
	}
}
