using UnityEngine;

/// <summary>
/// The menu: holds the edition flags that the store reads, starts the store, keeps the player's
/// Sungas and answers the store and the upgrades video.
/// </summary>
public class MenuMainLoop : MonoBehaviour {
	// Begin MyStuff
	public bool FreeVersion;
	public bool AllUnlockedVersion;

	[Header("TV Versions")]
	public bool AmazonTVVersion;
	public bool IOSTVVersion;

	[Header("Mac Versions")]
	public bool MacVersion;

	[Header("FB Versions")]
	public bool FBVersion;

	[Header("W10 Versions")]
	public bool Win10Version;

	[Header("Android Versions")]
	public bool AndroidVersion;
	public bool AmazonVersion;
	public bool KindleVersion;
	public bool AmazonUnderVersion;

	[Header("IOS Versions")]
	public bool UniversalVersion;
	public bool IphoneVersion;
	public bool IpadVersion;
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
	//END MyStuff

	[Header("Sungas")]
	public int Sungas;
	// Sungas for watching the upgrades video to the end.
	public int VideoSungas = 10;

	[Header("Outside Scripts")]
	public AudioSource MusicTheme;
	public MainLoop MainLoop;
	public Etc Etc;
	public OurStoreKitEventListener OurStoreKitScript;

	// Use this for initialization
	void Start () {
		Sungas = PlayerPrefs.GetInt("Sungas");
		// A golden ticket bought before makes this the all-unlocked game.
		if (PlayerPrefs.GetInt("GoldenTicket") == 1) {
			AllUnlockedVersion = true;
		}
		OurStoreKitScript.BeginStart();
	}

	/// <summary>
	/// The store's answer to a paid purchase: the golden ticket unlocks everything; any other id is
	/// a Sungas pack whose amount is the number in its id ("chest.100.sungas" is 100).
	/// </summary>
	public void purchaseSuccessfulEvent(string id) {
		if (id.EndsWith("golden.ticket")) {
			PlayerPrefs.SetInt("GoldenTicket", 1);
			Etc.PurchaseGoldenSuccessful();
			return;
		}
		foreach (string part in id.Split('.')) {
			int amount;
			if (int.TryParse(part, out amount)) {
				AddSungas(amount);
				Etc.PurchaseSuccessful(amount);
				return;
			}
		}
	}

	public void FailedToBuy() {
		Etc.PurchaseFailed();
	}

	// The game's sound pauses while the video plays.
	public void PauseVideoListener() {
		AudioListener.pause = true;
	}

	public void UpgradeVideoSucuess() {
		AddSungas(VideoSungas);
		ResumeSound();
	}

	public void UpgradeVideoFailed() {
		ResumeSound();
	}

	void AddSungas(int amount) {
		Sungas += amount;
		PlayerPrefs.SetInt("Sungas", Sungas);
	}

	// ChartboostManager silenced and stopped the music for the video.
	void ResumeSound() {
		AudioListener.pause = false;
		MusicTheme.volume = 1;
		MusicTheme.Play();
	}
}
