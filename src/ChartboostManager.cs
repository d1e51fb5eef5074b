/*
 * Picks a Chartboost app ID and signature from build flags on a LoadMainLoop component, starts the
 * SDK with them, and then manages two rewarded videos: one at CBLocation.MainMenu for upgrades and
 * one at CBLocation.GameOver for after a death. Unity calls OnEnable first, which hooks the
 * handlers to the SDK's static events, and then Start, which sets SDK options, runs
 * ConfigureChartboost and requests both videos; OnDisable unhooks the same handlers. The Show and
 * check methods ask the SDK whether a video is ready, store the answer in the two public flags,
 * and either play the video or request another load. SDK callbacks send completion, failure and
 * dismissal back to MenuMainLoop or its MainLoop, so MenuMainLoop must be assigned before a video
 * is shown or a callback arrives.
 */
using UnityEngine;
using ChartboostSDK;

public class ChartboostManager : MonoBehaviour
{

	/// <summary>
	/// Both fields start with whatever the Inspector holds. ConfigureChartboost overwrites them
	/// only when a platform flag and a game flag on Script match one of its blocks; otherwise the
	/// Inspector values go to CreateWithAppId unchanged.
	/// </summary>
	public string AppId;
	public string AppSignature;
	/// <summary>
	/// Holds the last answer from hasRewardedVideo for the GameOver location, written only by
	/// ShowDieVideo and DieVideoAvailableCheck. The cache callback doesn't update it, so it can lag
	/// behind the SDK between those calls.
	/// </summary>
	public bool DieRewardedVideoAvailable;
	/// <summary>
	/// Holds the last answer from hasRewardedVideo for the MainMenu location, written only by
	/// ShowUpgradesVideo and UpgradesVideoAvailableCheck.
	/// </summary>
	public bool UpgradesRewardedVideoAvailable;

	/// <summary>
	/// Supplies every flag ConfigureChartboost reads. It must be assigned before Start runs,
	/// because Start reaches ConfigureChartboost, which dereferences it without a null check.
	/// </summary>
	public LoadMainLoop Script;
	/// <summary>
	/// Receives upgrade video results directly and die video results through its MainLoop member.
	/// It can be set in the Inspector or by FindScripts, and it must be non-null before a Show
	/// method runs or a video callback arrives.
	/// </summary>
	public MenuMainLoop MenuMainLoop;

	/// <summary>
	/// Holds the object found by tag in FindScripts; nothing else reads it.
	/// </summary>
	private GameObject TmpObj;

	/// <summary>
	/// Unity runs OnEnable before Start, so these handlers are already attached when Start creates
	/// the SDK instance and requests videos, and callbacks raised during that setup reach them.
	/// </summary>
	void OnEnable()
	{
		//Listen for Chartboost Events when this script is enabled
		Chartboost.didInitialize += didInitialize;
		// Each handler added here is removed by the matching line in OnDisable. A subscription
		// without its removal would leave the static event holding this component after it is
		// disabled, and the next enable would attach it a second time.
		Chartboost.didFailToRecordClick += didFailToRecordClick;
		Chartboost.didFailToLoadRewardedVideo += didFailToLoadRewardedVideo;
		Chartboost.didDismissRewardedVideo	+= didDismissRewardedVideo;
		Chartboost.didCloseRewardedVideo	+= didCloseRewardedVideo;
		Chartboost.didClickRewardedVideo	+= didClickRewardedVideo;
		Chartboost.didCacheRewardedVideo	+= didCacheRewardedVideo;
		Chartboost.didCompleteRewardedVideo	+= didCompleteRewardedVideo;
		Chartboost.didPauseClickForConfirmation += didPauseClickForConfirmation;
		Chartboost.willDisplayVideo			+= willDisplayVideo;
	}
	
	/// <summary>
	/// Mirrors OnEnable one for one, so a disable/enable cycle leaves exactly one subscription per
	/// event.
	/// </summary>
	void OnDisable()
	{
		// Remove event handlers
		Chartboost.didInitialize -= didInitialize;
		Chartboost.didFailToRecordClick -= didFailToRecordClick;
		Chartboost.didFailToLoadRewardedVideo -= didFailToLoadRewardedVideo;
		Chartboost.didDismissRewardedVideo -= didDismissRewardedVideo;
		Chartboost.didCloseRewardedVideo -= didCloseRewardedVideo;
		Chartboost.didClickRewardedVideo -= didClickRewardedVideo;
		Chartboost.didCacheRewardedVideo -= didCacheRewardedVideo;
		Chartboost.didCompleteRewardedVideo -= didCompleteRewardedVideo;
		Chartboost.didPauseClickForConfirmation -= didPauseClickForConfirmation;
		Chartboost.willDisplayVideo -= willDisplayVideo;
	}

	// Use this for initialization
	void Start () {

		// These SDK options are set before ConfigureChartboost, so they are in place when
		// CreateWithAppId runs at the end of that call.
		Chartboost.setAutoCacheAds( true );
		// Turns off the pause-for-confirmation behaviour that didPauseClickForConfirmation would
		// report.
		Chartboost.setShouldPauseClickForConfirmation( false );
		// Must come before the cache requests below, since it ends by creating the SDK instance
		// with the chosen credentials.
		ConfigureChartboost();

		ChartboostSDK.Chartboost.hasRewardedVideo(CBLocation.MainMenu);
		ChartboostSDK.Chartboost.hasRewardedVideo(CBLocation.GameOver);
		// Requests the GameOver video first, then the MainMenu one. Both are requested again
		// whenever a Show or check method finds its video not ready.
		CacheDieVideo();
		CacheUpgradesVideo();
	}
	
	/// <summary>
	/// Looks up the object tagged MenuMainLoop and takes its MenuMainLoop component. If no object
	/// has the tag, the field keeps its previous value rather than being cleared.
	/// </summary>
	public void FindScripts()
	{
		TmpObj = GameObject.FindWithTag("MenuMainLoop");
		if (TmpObj != null) 
		{ 
			// GetComponent returns null when the tagged object lacks this component, so the field
			// can still end up null here.
			MenuMainLoop = TmpObj.GetComponent<MenuMainLoop>();
		}
	}

	/// <summary>
	/// Walks the edition flags, then the platform flags, then the game flags, assigning AppId and
	/// AppSignature in each matching block, and finally starts the SDK with them. FreeVersion wins
	/// over AllUnlockedVersion, and a build with neither falls to the paid branch. Inside a branch
	/// the platform and game checks are separate ifs, not else-ifs, so when several flags are true
	/// the last matching block in source order wins. For example, FreeVersion with AndroidVersion,
	/// KindleVersion and AssassinGame ends with the Kindle free assassin pair.
	/// </summary>
	public void ConfigureChartboost()
	{
		// The free edition handles AndroidVersion, KindleVersion, UniversalVersion, IphoneVersion
		// and IpadVersion, in that order. Any other platform flag, such as IOSTVVersion, leaves
		// the fields untouched in this edition.
		if (Script.FreeVersion == true)
		{
			// Android Free
			if (Script.AndroidVersion == true)
			{
				// Zombie Fortress Android Free
				if (Script.ZombieFortress == true)
				{
					// The Zombie game flags come first in each platform block, so any non-Zombie
					// game flag that is also true overrides what they assign. On Android, Kindle
					// and AmazonUnderVersion they assign empty strings in both editions that check
					// those platforms.
					AppId = "";
					AppSignature = "";
				}
				// Zombie Dino Games Android Free
				if (Script.ZombieDinoGame == true)
				{
					AppId = "";
					AppSignature = "";
				}
				// Zombie Ice Age Games Android Free
				if (Script.ZombieIceAgeGame == true)
				{
					AppId = "";
					AppSignature = "";
				}
				// Zombie Safari Games Android Free
				if (Script.ZombieSafariGame == true)
				{
					AppId = "";
					AppSignature = "";
				}
				if (Script.ZombieTrophyGame == true)
				{
					AppId = "";
					AppSignature = "";
				}
				// From here the Android free block covers seven non-Zombie game flags, each with
				// its own pair. The same seven appear in the same order in the Kindle free block.
				if (Script.AssassinGame == true)
				{
					AppId = "ANDROID_FREE_ASSASSIN_APP_ID";
					AppSignature = "ANDROID_FREE_ASSASSIN_APP_SIGNATURE";
				}
				if (Script.IceAgeGame == true)
				{
					AppId = "ANDROID_FREE_ICEAGE_APP_ID";
					AppSignature = "ANDROID_FREE_ICEAGE_APP_SIGNATURE";
				}
				if (Script.Safari2Game == true)
				{
					AppId = "ANDROID_FREE_SAFARI2_APP_ID";
					AppSignature = "ANDROID_FREE_SAFARI2_APP_SIGNATURE";
				}
				if (Script.Dino2Game == true)
				{
					AppId = "ANDROID_FREE_DINO2_APP_ID";
					AppSignature = "ANDROID_FREE_DINO2_APP_SIGNATURE";
				}
				if (Script.TrophyHuntGame == true)
				{
					AppId = "ANDROID_FREE_TROPHYHUNT_APP_ID";
					AppSignature = "ANDROID_FREE_TROPHYHUNT_APP_SIGNATURE";
				}
				if (Script.DinoSafariGame == true)
				{
					AppId = "ANDROID_FREE_DINOSAFARI_APP_ID";
					AppSignature = "ANDROID_FREE_DINOSAFARI_APP_SIGNATURE";
				}
				// Safari4x4Game is checked last on this platform, so when more than one game flag
				// is set it takes precedence over every other one here.
				if (Script.Safari4x4Game == true)
				{
					AppId = "ANDROID_FREE_SAFARI4X4_APP_ID";
					AppSignature = "ANDROID_FREE_SAFARI4X4_APP_SIGNATURE";
				}
			}
			// Kindle Free
			if (Script.KindleVersion == true)
			{
				// Zombie Fortress Amazon Free
				if (Script.ZombieFortress == true)
				{
					// Kindle free mirrors the Android free block flag for flag, differing only in
					// the strings assigned. Because it comes after Android, a build with both
					// platform flags ends with the Kindle values.
					AppId = "";
					AppSignature = "";
				}
				// Zombie Dino Games Amazon Free
				if (Script.ZombieDinoGame == true)
				{
					AppId = "";
					AppSignature = "";
				}
				// Zombie Ice Age Games Amazon Free
				if (Script.ZombieIceAgeGame == true)
				{
					AppId = "";
					AppSignature = "";
				}
				// Zombie Safari Games Amazon Free
				if (Script.ZombieSafariGame == true)
				{
					AppId = "";
					AppSignature = "";
				}
				if (Script.ZombieTrophyGame == true)
				{
					AppId = "";
					AppSignature = "";
				}
				if (Script.AssassinGame == true)
				{
					AppId = "KINDLE_FREE_ASSASSIN_APP_ID";
					AppSignature = "KINDLE_FREE_ASSASSIN_APP_SIGNATURE";
				}
				if (Script.IceAgeGame == true)
				{
					AppId = "KINDLE_FREE_ICEAGE_APP_ID";
					AppSignature = "KINDLE_FREE_ICEAGE_APP_SIGNATURE";
				}
				if (Script.Safari2Game == true)
				{
					AppId = "KINDLE_FREE_SAFARI2_APP_ID";
					AppSignature = "KINDLE_FREE_SAFARI2_APP_SIGNATURE";
				}
				if (Script.Dino2Game == true)
				{
					AppId = "KINDLE_FREE_DINO2_APP_ID";
					AppSignature = "KINDLE_FREE_DINO2_APP_SIGNATURE";
				}
				if (Script.TrophyHuntGame == true)
				{
					AppId = "KINDLE_FREE_TROPHYHUNT_APP_ID";
					AppSignature = "KINDLE_FREE_TROPHYHUNT_APP_SIGNATURE";
				}
				if (Script.DinoSafariGame == true)
				{
					AppId = "KINDLE_FREE_DINOSAFARI_APP_ID";
					AppSignature = "KINDLE_FREE_DINOSAFARI_APP_SIGNATURE";
				}
				if (Script.Safari4x4Game == true)
				{
					AppId = "KINDLE_FREE_SAFARI4X4_APP_ID";
					AppSignature = "KINDLE_FREE_SAFARI4X4_APP_SIGNATURE";
				}
			}
			// Universal Free
			if (Script.UniversalVersion == true)
			{
				// Zombie Fortress Universal Free
				if (Script.ZombieFortress == true)
				{
					// The universal free block gives non-empty pairs to all five Zombie flags,
					// then checks IceAgeGame, Dino2Game and TrophyHuntGame. It doesn't check
					// AssassinGame, Safari2Game, DinoSafariGame or Safari4x4Game, so for those
					// games the fields keep whatever an earlier block set.
					AppId = "UNIVERSAL_FREE_ZOMBIEFORTRESS_APP_ID";
					AppSignature = "UNIVERSAL_FREE_ZOMBIEFORTRESS_APP_SIGNATURE";
				}
				// Zombie Dino Games Universal Free
				if (Script.ZombieDinoGame == true)
				{
					AppId = "UNIVERSAL_FREE_ZOMBIEDINO_APP_ID";
					AppSignature = "UNIVERSAL_FREE_ZOMBIEDINO_APP_SIGNATURE";
				}
				// Zombie Ice Age Games Universal Free
				if (Script.ZombieIceAgeGame == true)
				{
					AppId = "UNIVERSAL_FREE_ZOMBIEICEAGE_APP_ID";
					AppSignature = "UNIVERSAL_FREE_ZOMBIEICEAGE_APP_SIGNATURE";
				}
				// Zombie Safari Games Universal Free
				if (Script.ZombieSafariGame == true)
				{
					AppId = "UNIVERSAL_FREE_ZOMBIESAFARI_APP_ID";
					AppSignature = "UNIVERSAL_FREE_ZOMBIESAFARI_APP_SIGNATURE";
				}
				if (Script.ZombieTrophyGame == true)
				{
					AppId = "UNIVERSAL_FREE_ZOMBIETROPHY_APP_ID";
					AppSignature = "UNIVERSAL_FREE_ZOMBIETROPHY_APP_SIGNATURE";
				}
				// IceAge Hunter Full Free
				if (Script.IceAgeGame == true)
				{
					AppId = "UNIVERSAL_FREE_ICEAGE_APP_ID";
					AppSignature = "UNIVERSAL_FREE_ICEAGE_APP_SIGNATURE";
				}
				// Dino Hunter 2 Full Free
				if (Script.Dino2Game == true)
				{
					AppId = "UNIVERSAL_FREE_DINO2_APP_ID";
					AppSignature = "UNIVERSAL_FREE_DINO2_APP_SIGNATURE";
				}
				// Trophy Hunter Full Free
				if (Script.TrophyHuntGame == true)
				{
					AppId = "UNIVERSAL_FREE_TROPHYHUNT_APP_ID";
					AppSignature = "UNIVERSAL_FREE_TROPHYHUNT_APP_SIGNATURE";
				}
			}
			// Iphone Free
			if (Script.IphoneVersion == true)
			{
				// Assassin Hunter Iphone Free
				if (Script.AssassinGame == true)
				{
					// The iPhone and iPad free blocks each check only AssassinGame, Safari2Game,
					// DinoSafariGame and Safari4x4Game. Any other game flag leaves AppId and
					// AppSignature as the preceding blocks left them.
					AppId = "IPHONE_FREE_ASSASSIN_APP_ID";
					AppSignature = "IPHONE_FREE_ASSASSIN_APP_SIGNATURE";
				}
				// Safari Hunter 2 Iphone Free
				if (Script.Safari2Game == true)
				{
					AppId = "IPHONE_FREE_SAFARI2_APP_ID";
					AppSignature = "IPHONE_FREE_SAFARI2_APP_SIGNATURE";
				}
				// Dino Safari Iphone Free
				if (Script.DinoSafariGame == true)
				{
					AppId = "IPHONE_FREE_DINOSAFARI_APP_ID";
					AppSignature = "IPHONE_FREE_DINOSAFARI_APP_SIGNATURE";
				}
				// Safari 4x4 Iphone Free
				if (Script.Safari4x4Game == true)
				{
					AppId = "IPHONE_FREE_SAFARI4X4_APP_ID";
					AppSignature = "IPHONE_FREE_SAFARI4X4_APP_SIGNATURE";
				}
			}
			// Ipad Free
			if (Script.IpadVersion == true)
			{
				// Assassin Hunter Ipad Free
				if (Script.AssassinGame == true)
				{
					// IpadVersion is the last platform block in the free edition. When its game
					// flag is also true, it overrides any matching iPhone, universal, Kindle or
					// Android assignment made above.
					AppId = "IPAD_FREE_ASSASSIN_APP_ID";
					AppSignature = "IPAD_FREE_ASSASSIN_APP_SIGNATURE";
				}
				// Safari Hunter 2 Ipad Free
				if (Script.Safari2Game == true)
				{
					AppId = "IPAD_FREE_SAFARI2_APP_ID";
					AppSignature = "IPAD_FREE_SAFARI2_APP_SIGNATURE";
				}
				// Dino Safari Ipad Free
				if (Script.DinoSafariGame == true)
				{
					AppId = "IPAD_FREE_DINOSAFARI_APP_ID";
					AppSignature = "IPAD_FREE_DINOSAFARI_APP_SIGNATURE";
				}
				// Safari 4x4 Ipad Free
				if (Script.Safari4x4Game == true)
				{
					AppId = "IPAD_FREE_SAFARI4X4_APP_ID";
					AppSignature = "IPAD_FREE_SAFARI4X4_APP_SIGNATURE";
				}
			}
		}

		else if (Script.AllUnlockedVersion == true)
		{
			// Android All Unlocked
			if (Script.AndroidVersion == true)
			{
				// Zombie Fortress Android All Unlocked
				if (Script.ZombieFortress == true)
				{
					// The all-unlocked edition is reached only when FreeVersion is false. It
					// covers AndroidVersion, KindleVersion, AmazonUnderVersion, UniversalVersion,
					// IOSTVVersion, AmazonTVVersion and AndroidTVVersion, in that order, and has
					// no iPhone or iPad block.
					AppId = "";
					AppSignature = "";
				}
				// Zombie Dino Games Android All Unlocked
				if (Script.ZombieDinoGame == true)
				{
					AppId = "";
					AppSignature = "";
				}
				// Zombie Ice Age Games Android All Unlocked
				if (Script.ZombieIceAgeGame == true)
				{
					AppId = "";
					AppSignature = "";
				}
				// Zombie Safari Games Android All Unlocked
				if (Script.ZombieSafariGame == true)
				{
					AppId = "";
					AppSignature = "";
				}
				if (Script.ZombieTrophyGame == true)
				{
					AppId = "";
					AppSignature = "";
				}
				if (Script.AssassinGame == true)
				{
					// The Android, Kindle and AmazonUnderVersion all-unlocked blocks each pair the
					// five Zombie flags with empty strings. They give the seven other game flags
					// their own strings, in the same order as the free edition.
					AppId = "ANDROID_UNLOCKED_ASSASSIN_APP_ID";
					AppSignature = "ANDROID_UNLOCKED_ASSASSIN_APP_SIGNATURE";
				}
				if (Script.IceAgeGame == true)
				{
					AppId = "ANDROID_UNLOCKED_ICEAGE_APP_ID";
					AppSignature = "ANDROID_UNLOCKED_ICEAGE_APP_SIGNATURE";
				}
				if (Script.Safari2Game == true)
				{
					AppId = "ANDROID_UNLOCKED_SAFARI2_APP_ID";
					AppSignature = "ANDROID_UNLOCKED_SAFARI2_APP_SIGNATURE";
				}
				if (Script.Dino2Game == true)
				{
					AppId = "ANDROID_UNLOCKED_DINO2_APP_ID";
					AppSignature = "ANDROID_UNLOCKED_DINO2_APP_SIGNATURE";
				}
				if (Script.TrophyHuntGame == true)
				{
					AppId = "ANDROID_UNLOCKED_TROPHYHUNT_APP_ID";
					AppSignature = "ANDROID_UNLOCKED_TROPHYHUNT_APP_SIGNATURE";
				}
				if (Script.DinoSafariGame == true)
				{
					AppId = "ANDROID_UNLOCKED_DINOSAFARI_APP_ID";
					AppSignature = "ANDROID_UNLOCKED_DINOSAFARI_APP_SIGNATURE";
				}
				if (Script.Safari4x4Game == true)
				{
					AppId = "ANDROID_UNLOCKED_SAFARI4X4_APP_ID";
					AppSignature = "ANDROID_UNLOCKED_SAFARI4X4_APP_SIGNATURE";
				}
			}
			// Kindle All Unlocked
			if (Script.KindleVersion == true)
			{
				// Zombie Fortress Amazon All Unlocked
				if (Script.ZombieFortress == true)
				{
					AppId = "";
					AppSignature = "";
				}
				// Zombie Dino Games Amazon All Unlocked
				if (Script.ZombieDinoGame == true)
				{
					AppId = "";
					AppSignature = "";
				}
				// Zombie Ice Age Games Amazon All Unlocked
				if (Script.ZombieIceAgeGame == true)
				{
					AppId = "";
					AppSignature = "";
				}
				// Zombie Safari Games Amazon All Unlocked
				if (Script.ZombieSafariGame == true)
				{
					AppId = "";
					AppSignature = "";
				}
				if (Script.ZombieTrophyGame == true)
				{
					AppId = "";
					AppSignature = "";
				}
				if (Script.AssassinGame == true)
				{
					AppId = "KINDLE_UNLOCKED_ASSASSIN_APP_ID";
					AppSignature = "KINDLE_UNLOCKED_ASSASSIN_APP_SIGNATURE";
				}
				if (Script.IceAgeGame == true)
				{
					AppId = "KINDLE_UNLOCKED_ICEAGE_APP_ID";
					AppSignature = "KINDLE_UNLOCKED_ICEAGE_APP_SIGNATURE";
				}
				if (Script.Safari2Game == true)
				{
					AppId = "KINDLE_UNLOCKED_SAFARI2_APP_ID";
					AppSignature = "KINDLE_UNLOCKED_SAFARI2_APP_SIGNATURE";
				}
				if (Script.Dino2Game == true)
				{
					AppId = "KINDLE_UNLOCKED_DINO2_APP_ID";
					AppSignature = "KINDLE_UNLOCKED_DINO2_APP_SIGNATURE";
				}
				if (Script.TrophyHuntGame == true)
				{
					AppId = "KINDLE_UNLOCKED_TROPHYHUNT_APP_ID";
					AppSignature = "KINDLE_UNLOCKED_TROPHYHUNT_APP_SIGNATURE";
				}
				if (Script.DinoSafariGame == true)
				{
					AppId = "KINDLE_UNLOCKED_DINOSAFARI_APP_ID";
					AppSignature = "KINDLE_UNLOCKED_DINOSAFARI_APP_SIGNATURE";
				}
				if (Script.Safari4x4Game == true)
				{
					AppId = "KINDLE_UNLOCKED_SAFARI4X4_APP_ID";
					AppSignature = "KINDLE_UNLOCKED_SAFARI4X4_APP_SIGNATURE";
				}
			}
			// Amazon All Unlocked
			if (Script.AmazonUnderVersion == true)
			{
				// Zombie Fortress Amazon All Unlocked
				if (Script.ZombieFortress == true)
				{
					// AmazonUnderVersion is checked only in this edition, so a free or paid build
					// with only this platform flag set never reassigns the fields.
					AppId = "";
					AppSignature = "";
				}
				// Zombie Dino Games Amazon All Unlocked
				if (Script.ZombieDinoGame == true)
				{
					AppId = "";
					AppSignature = "";
				}
				// Zombie Ice Age Games Amazon All Unlocked
				if (Script.ZombieIceAgeGame == true)
				{
					AppId = "";
					AppSignature = "";
				}
				// Zombie Safari Games Amazon All Unlocked
				if (Script.ZombieSafariGame == true)
				{
					AppId = "";
					AppSignature = "";
				}
				if (Script.ZombieTrophyGame == true)
				{
					AppId = "";
					AppSignature = "";
				}
				if (Script.AssassinGame == true)
				{
					AppId = "AMAZON_UNLOCKED_ASSASSIN_APP_ID";
					AppSignature = "AMAZON_UNLOCKED_ASSASSIN_APP_SIGNATURE";
				}
				if (Script.IceAgeGame == true)
				{
					AppId = "AMAZON_UNLOCKED_ICEAGE_APP_ID";
					AppSignature = "AMAZON_UNLOCKED_ICEAGE_APP_SIGNATURE";
				}
				if (Script.Safari2Game == true)
				{
					AppId = "AMAZON_UNLOCKED_SAFARI2_APP_ID";
					AppSignature = "AMAZON_UNLOCKED_SAFARI2_APP_SIGNATURE";
				}
				if (Script.Dino2Game == true)
				{
					AppId = "AMAZON_UNLOCKED_DINO2_APP_ID";
					AppSignature = "AMAZON_UNLOCKED_DINO2_APP_SIGNATURE";
				}
				if (Script.TrophyHuntGame == true)
				{
					AppId = "AMAZON_UNLOCKED_TROPHYHUNT_APP_ID";
					AppSignature = "AMAZON_UNLOCKED_TROPHYHUNT_APP_SIGNATURE";
				}
				if (Script.DinoSafariGame == true)
				{
					AppId = "AMAZON_UNLOCKED_DINOSAFARI_APP_ID";
					AppSignature = "AMAZON_UNLOCKED_DINOSAFARI_APP_SIGNATURE";
				}
				if (Script.Safari4x4Game == true)
				{
					AppId = "AMAZON_UNLOCKED_SAFARI4X4_APP_ID";
					AppSignature = "AMAZON_UNLOCKED_SAFARI4X4_APP_SIGNATURE";
				}
			}
			// Universal All Unlocked
			if (Script.UniversalVersion == true)
			{
				// Zombie Fortress Universal All Unlocked
				if (Script.ZombieFortress == true)
				{
					// From the universal block onward, this edition checks all twelve game flags,
					// Zombie ones first. That includes the four games the universal free block
					// skips.
					AppId = "UNIVERSAL_UNLOCKED_ZOMBIEFORTRESS_APP_ID";
					AppSignature = "UNIVERSAL_UNLOCKED_ZOMBIEFORTRESS_APP_SIGNATURE";
				}
				// Zombie Dino Games Universal All Unlocked
				if (Script.ZombieDinoGame == true)
				{
					AppId = "UNIVERSAL_UNLOCKED_ZOMBIEDINO_APP_ID";
					AppSignature = "UNIVERSAL_UNLOCKED_ZOMBIEDINO_APP_SIGNATURE";
				}
				// Zombie Ice Age Games Universal All Unlocked
				if (Script.ZombieIceAgeGame == true)
				{
					AppId = "UNIVERSAL_UNLOCKED_ZOMBIEICEAGE_APP_ID";
					AppSignature = "UNIVERSAL_UNLOCKED_ZOMBIEICEAGE_APP_SIGNATURE";
				}
				// Zombie Safari Games Universal All Unlocked
				if (Script.ZombieSafariGame == true)
				{
					AppId = "UNIVERSAL_UNLOCKED_ZOMBIESAFARI_APP_ID";
					AppSignature = "UNIVERSAL_UNLOCKED_ZOMBIESAFARI_APP_SIGNATURE";
				}
				if (Script.ZombieTrophyGame == true)
				{
					AppId = "UNIVERSAL_UNLOCKED_ZOMBIETROPHY_APP_ID";
					AppSignature = "UNIVERSAL_UNLOCKED_ZOMBIETROPHY_APP_SIGNATURE";
				}
				if (Script.AssassinGame == true)
				{
					AppId = "UNIVERSAL_UNLOCKED_ASSASSIN_APP_ID";
					AppSignature = "UNIVERSAL_UNLOCKED_ASSASSIN_APP_SIGNATURE";
				}
				if (Script.IceAgeGame == true)
				{
					AppId = "UNIVERSAL_UNLOCKED_ICEAGE_APP_ID";
					AppSignature = "UNIVERSAL_UNLOCKED_ICEAGE_APP_SIGNATURE";
				}
				if (Script.Safari2Game == true)
				{
					AppId = "UNIVERSAL_UNLOCKED_SAFARI2_APP_ID";
					AppSignature = "UNIVERSAL_UNLOCKED_SAFARI2_APP_SIGNATURE";
				}
				if (Script.Dino2Game == true)
				{
					AppId = "UNIVERSAL_UNLOCKED_DINO2_APP_ID";
					AppSignature = "UNIVERSAL_UNLOCKED_DINO2_APP_SIGNATURE";
				}
				if (Script.TrophyHuntGame == true)
				{
					AppId = "UNIVERSAL_UNLOCKED_TROPHYHUNT_APP_ID";
					AppSignature = "UNIVERSAL_UNLOCKED_TROPHYHUNT_APP_SIGNATURE";
				}
				if (Script.DinoSafariGame == true)
				{
					AppId = "UNIVERSAL_UNLOCKED_DINOSAFARI_APP_ID";
					AppSignature = "UNIVERSAL_UNLOCKED_DINOSAFARI_APP_SIGNATURE";
				}
				if (Script.Safari4x4Game == true)
				{
					AppId = "UNIVERSAL_UNLOCKED_SAFARI4X4_APP_ID";
					AppSignature = "UNIVERSAL_UNLOCKED_SAFARI4X4_APP_SIGNATURE";
				}
			}
			// TVOS All Unlocked
			if (Script.IOSTVVersion == true)
			{
				// Zombie Fortress TVOS All Unlocked
				if (Script.ZombieFortress == true)
				{
					// IOSTVVersion, AmazonTVVersion and AndroidTVVersion are checked only in the
					// all-unlocked edition, each with all twelve game flags.
					AppId = "TVOS_UNLOCKED_ZOMBIEFORTRESS_APP_ID";
					AppSignature = "TVOS_UNLOCKED_ZOMBIEFORTRESS_APP_SIGNATURE";
				}
				// Zombie Dino Games TVOS All Unlocked
				if (Script.ZombieDinoGame == true)
				{
					AppId = "TVOS_UNLOCKED_ZOMBIEDINO_APP_ID";
					AppSignature = "TVOS_UNLOCKED_ZOMBIEDINO_APP_SIGNATURE";
				}
				// Zombie Ice Age Games TVOS All Unlocked
				if (Script.ZombieIceAgeGame == true)
				{
					AppId = "TVOS_UNLOCKED_ZOMBIEICEAGE_APP_ID";
					AppSignature = "TVOS_UNLOCKED_ZOMBIEICEAGE_APP_SIGNATURE";
				}
				// Zombie Safari Games TVOS All Unlocked
				if (Script.ZombieSafariGame == true)
				{
					AppId = "TVOS_UNLOCKED_ZOMBIESAFARI_APP_ID";
					AppSignature = "TVOS_UNLOCKED_ZOMBIESAFARI_APP_SIGNATURE";
				}
				if (Script.ZombieTrophyGame == true)
				{
					AppId = "TVOS_UNLOCKED_ZOMBIETROPHY_APP_ID";
					AppSignature = "TVOS_UNLOCKED_ZOMBIETROPHY_APP_SIGNATURE";
				}
				if (Script.AssassinGame == true)
				{
					AppId = "TVOS_UNLOCKED_ASSASSIN_APP_ID";
					AppSignature = "TVOS_UNLOCKED_ASSASSIN_APP_SIGNATURE";
				}
				if (Script.IceAgeGame == true)
				{
					AppId = "TVOS_UNLOCKED_ICEAGE_APP_ID";
					AppSignature = "TVOS_UNLOCKED_ICEAGE_APP_SIGNATURE";
				}
				if (Script.Safari2Game == true)
				{
					AppId = "TVOS_UNLOCKED_SAFARI2_APP_ID";
					AppSignature = "TVOS_UNLOCKED_SAFARI2_APP_SIGNATURE";
				}
				if (Script.Dino2Game == true)
				{
					AppId = "TVOS_UNLOCKED_DINO2_APP_ID";
					AppSignature = "TVOS_UNLOCKED_DINO2_APP_SIGNATURE";
				}
				if (Script.TrophyHuntGame == true)
				{
					AppId = "TVOS_UNLOCKED_TROPHYHUNT_APP_ID";
					AppSignature = "TVOS_UNLOCKED_TROPHYHUNT_APP_SIGNATURE";
				}
				if (Script.DinoSafariGame == true)
				{
					AppId = "TVOS_UNLOCKED_DINOSAFARI_APP_ID";
					AppSignature = "TVOS_UNLOCKED_DINOSAFARI_APP_SIGNATURE";
				}
				if (Script.Safari4x4Game == true)
				{
					AppId = "TVOS_UNLOCKED_SAFARI4X4_APP_ID";
					AppSignature = "TVOS_UNLOCKED_SAFARI4X4_APP_SIGNATURE";
				}
			}
			// Amazon TV All Unlocked
			if (Script.AmazonTVVersion == true)
			{
				// Zombie Fortress Amazon TV All Unlocked
				if (Script.ZombieFortress == true)
				{
					AppId = "AMAZONTV_UNLOCKED_ZOMBIEFORTRESS_APP_ID";
					AppSignature = "AMAZONTV_UNLOCKED_ZOMBIEFORTRESS_APP_SIGNATURE";
				}
				// Zombie Dino Games Amazon TV All Unlocked
				if (Script.ZombieDinoGame == true)
				{
					AppId = "AMAZONTV_UNLOCKED_ZOMBIEDINO_APP_ID";
					AppSignature = "AMAZONTV_UNLOCKED_ZOMBIEDINO_APP_SIGNATURE";
				}
				// Zombie Ice Age Games Amazon TV All Unlocked
				if (Script.ZombieIceAgeGame == true)
				{
					AppId = "AMAZONTV_UNLOCKED_ZOMBIEICEAGE_APP_ID";
					AppSignature = "AMAZONTV_UNLOCKED_ZOMBIEICEAGE_APP_SIGNATURE";
				}
				// Zombie Safari Games Amazon TV All Unlocked
				if (Script.ZombieSafariGame == true)
				{
					AppId = "AMAZONTV_UNLOCKED_ZOMBIESAFARI_APP_ID";
					AppSignature = "AMAZONTV_UNLOCKED_ZOMBIESAFARI_APP_SIGNATURE";
				}
				if (Script.ZombieTrophyGame == true)
				{
					AppId = "AMAZONTV_UNLOCKED_ZOMBIETROPHY_APP_ID";
					AppSignature = "AMAZONTV_UNLOCKED_ZOMBIETROPHY_APP_SIGNATURE";
				}
				if (Script.AssassinGame == true)
				{
					AppId = "AMAZONTV_UNLOCKED_ASSASSIN_APP_ID";
					AppSignature = "AMAZONTV_UNLOCKED_ASSASSIN_APP_SIGNATURE";
				}
				if (Script.IceAgeGame == true)
				{
					AppId = "AMAZONTV_UNLOCKED_ICEAGE_APP_ID";
					AppSignature = "AMAZONTV_UNLOCKED_ICEAGE_APP_SIGNATURE";
				}
				if (Script.Safari2Game == true)
				{
					AppId = "AMAZONTV_UNLOCKED_SAFARI2_APP_ID";
					AppSignature = "AMAZONTV_UNLOCKED_SAFARI2_APP_SIGNATURE";
				}
				if (Script.Dino2Game == true)
				{
					AppId = "AMAZONTV_UNLOCKED_DINO2_APP_ID";
					AppSignature = "AMAZONTV_UNLOCKED_DINO2_APP_SIGNATURE";
				}
				if (Script.TrophyHuntGame == true)
				{
					AppId = "AMAZONTV_UNLOCKED_TROPHYHUNT_APP_ID";
					AppSignature = "AMAZONTV_UNLOCKED_TROPHYHUNT_APP_SIGNATURE";
				}
				if (Script.DinoSafariGame == true)
				{
					AppId = "AMAZONTV_UNLOCKED_DINOSAFARI_APP_ID";
					AppSignature = "AMAZONTV_UNLOCKED_DINOSAFARI_APP_SIGNATURE";
				}
				if (Script.Safari4x4Game == true)
				{
					AppId = "AMAZONTV_UNLOCKED_SAFARI4X4_APP_ID";
					AppSignature = "AMAZONTV_UNLOCKED_SAFARI4X4_APP_SIGNATURE";
				}
			}
			// Android TV All Unlocked
			if (Script.AndroidTVVersion == true)
			{
				// Zombie Fortress Android TV All Unlocked
				if (Script.ZombieFortress == true)
				{
					// AndroidTVVersion is the final block of this edition, so its pair replaces
					// any pair set by an earlier platform block whose flag is also true.
					AppId = "ANDROIDTV_UNLOCKED_ZOMBIEFORTRESS_APP_ID";
					AppSignature = "ANDROIDTV_UNLOCKED_ZOMBIEFORTRESS_APP_SIGNATURE";
				}
				// Zombie Dino Games Android TV All Unlocked
				if (Script.ZombieDinoGame == true)
				{
					AppId = "ANDROIDTV_UNLOCKED_ZOMBIEDINO_APP_ID";
					AppSignature = "ANDROIDTV_UNLOCKED_ZOMBIEDINO_APP_SIGNATURE";
				}
				// Zombie Ice Age Games Android TV All Unlocked
				if (Script.ZombieIceAgeGame == true)
				{
					AppId = "ANDROIDTV_UNLOCKED_ZOMBIEICEAGE_APP_ID";
					AppSignature = "ANDROIDTV_UNLOCKED_ZOMBIEICEAGE_APP_SIGNATURE";
				}
				// Zombie Safari Games Android TV All Unlocked
				if (Script.ZombieSafariGame == true)
				{
					AppId = "ANDROIDTV_UNLOCKED_ZOMBIESAFARI_APP_ID";
					AppSignature = "ANDROIDTV_UNLOCKED_ZOMBIESAFARI_APP_SIGNATURE";
				}
				if (Script.ZombieTrophyGame == true)
				{
					AppId = "ANDROIDTV_UNLOCKED_ZOMBIETROPHY_APP_ID";
					AppSignature = "ANDROIDTV_UNLOCKED_ZOMBIETROPHY_APP_SIGNATURE";
				}
				if (Script.AssassinGame == true)
				{
					AppId = "ANDROIDTV_UNLOCKED_ASSASSIN_APP_ID";
					AppSignature = "ANDROIDTV_UNLOCKED_ASSASSIN_APP_SIGNATURE";
				}
				if (Script.IceAgeGame == true)
				{
					AppId = "ANDROIDTV_UNLOCKED_ICEAGE_APP_ID";
					AppSignature = "ANDROIDTV_UNLOCKED_ICEAGE_APP_SIGNATURE";
				}
				if (Script.Safari2Game == true)
				{
					AppId = "ANDROIDTV_UNLOCKED_SAFARI2_APP_ID";
					AppSignature = "ANDROIDTV_UNLOCKED_SAFARI2_APP_SIGNATURE";
				}
				if (Script.Dino2Game == true)
				{
					AppId = "ANDROIDTV_UNLOCKED_DINO2_APP_ID";
					AppSignature = "ANDROIDTV_UNLOCKED_DINO2_APP_SIGNATURE";
				}
				if (Script.TrophyHuntGame == true)
				{
					AppId = "ANDROIDTV_UNLOCKED_TROPHYHUNT_APP_ID";
					AppSignature = "ANDROIDTV_UNLOCKED_TROPHYHUNT_APP_SIGNATURE";
				}
				if (Script.DinoSafariGame == true)
				{
					AppId = "ANDROIDTV_UNLOCKED_DINOSAFARI_APP_ID";
					AppSignature = "ANDROIDTV_UNLOCKED_DINOSAFARI_APP_SIGNATURE";
				}
				if (Script.Safari4x4Game == true)
				{
					AppId = "ANDROIDTV_UNLOCKED_SAFARI4X4_APP_ID";
					AppSignature = "ANDROIDTV_UNLOCKED_SAFARI4X4_APP_SIGNATURE";
				}
			}
		}

		else
		{
			// Universal Paid
			if (Script.UniversalVersion == true)
			{
				// Zombie Fortress Universal Paid
				if (Script.ZombieFortress == true)
				{
					// The paid edition is reached when neither FreeVersion nor AllUnlockedVersion
					// is true. It checks only UniversalVersion, IphoneVersion and IpadVersion,
					// with the same game sets as the matching free blocks, so Android, Kindle and
					// TV flags leave the fields as the Inspector set them.
					AppId = "UNIVERSAL_PAID_ZOMBIEFORTRESS_APP_ID";
					AppSignature = "UNIVERSAL_PAID_ZOMBIEFORTRESS_APP_SIGNATURE";
				}
				// Zombie Dino Games Universal Paid
				if (Script.ZombieDinoGame == true)
				{
					AppId = "UNIVERSAL_PAID_ZOMBIEDINO_APP_ID";
					AppSignature = "UNIVERSAL_PAID_ZOMBIEDINO_APP_SIGNATURE";
				}
				// Zombie Ice Age Games Universal Paid
				if (Script.ZombieIceAgeGame == true)
				{
					AppId = "UNIVERSAL_PAID_ZOMBIEICEAGE_APP_ID";
					AppSignature = "UNIVERSAL_PAID_ZOMBIEICEAGE_APP_SIGNATURE";
				}
				// Zombie Safari Games Universal Paid
				if (Script.ZombieSafariGame == true)
				{
					AppId = "UNIVERSAL_PAID_ZOMBIESAFARI_APP_ID";
					AppSignature = "UNIVERSAL_PAID_ZOMBIESAFARI_APP_SIGNATURE";
				}
				if (Script.ZombieTrophyGame == true)
				{
					AppId = "UNIVERSAL_PAID_ZOMBIETROPHY_APP_ID";
					AppSignature = "UNIVERSAL_PAID_ZOMBIETROPHY_APP_SIGNATURE";
				}
				// IceAge Hunter Full Universal Paid
				if (Script.IceAgeGame == true)
				{
					AppId = "UNIVERSAL_PAID_ICEAGE_APP_ID";
					AppSignature = "UNIVERSAL_PAID_ICEAGE_APP_SIGNATURE";
				}
				// Dino Hunter 2 Full Universal Paid
				if (Script.Dino2Game == true)
				{
					AppId = "UNIVERSAL_PAID_DINO2_APP_ID";
					AppSignature = "UNIVERSAL_PAID_DINO2_APP_SIGNATURE";
				}
				// Trophy Hunter Full Universal Paid
				if (Script.TrophyHuntGame == true)
				{
					AppId = "UNIVERSAL_PAID_TROPHYHUNT_APP_ID";
					AppSignature = "UNIVERSAL_PAID_TROPHYHUNT_APP_SIGNATURE";
				}
			}
			// Iphone Paid
			if (Script.IphoneVersion == true)
			{
				// Assassin Hunter Iphone Paid
				if (Script.AssassinGame == true)
				{
					AppId = "IPHONE_PAID_ASSASSIN_APP_ID";
					AppSignature = "IPHONE_PAID_ASSASSIN_APP_SIGNATURE";
				}
				// Safari Hunter 2 Iphone Paid
				if (Script.Safari2Game == true)
				{
					AppId = "IPHONE_PAID_SAFARI2_APP_ID";
					AppSignature = "IPHONE_PAID_SAFARI2_APP_SIGNATURE";
				}
				// Dino Safari Iphone Paid
				if (Script.DinoSafariGame == true)
				{
					AppId = "IPHONE_PAID_DINOSAFARI_APP_ID";
					AppSignature = "IPHONE_PAID_DINOSAFARI_APP_SIGNATURE";
				}
				// Safari 4x4 Iphone Paid
				if (Script.Safari4x4Game == true)
				{
					AppId = "IPHONE_PAID_SAFARI4X4_APP_ID";
					AppSignature = "IPHONE_PAID_SAFARI4X4_APP_SIGNATURE";
				}
			}
			// Ipad Paid
			if (Script.IpadVersion == true)
			{
				// Assassin Hunter Ipad Paid
				if (Script.AssassinGame == true)
				{
					// IpadVersion again comes last, overriding the iPhone and universal picks when
					// several platform flags are true.
					AppId = "IPAD_PAID_ASSASSIN_APP_ID";
					AppSignature = "IPAD_PAID_ASSASSIN_APP_SIGNATURE";
				}
				// Safari Hunter 2 Ipad Paid
				if (Script.Safari2Game == true)
				{
					AppId = "IPAD_PAID_SAFARI2_APP_ID";
					AppSignature = "IPAD_PAID_SAFARI2_APP_SIGNATURE";
				}
				// Dino Safari Ipad Paid
				if (Script.DinoSafariGame == true)
				{
					AppId = "IPAD_PAID_DINOSAFARI_APP_ID";
					AppSignature = "IPAD_PAID_DINOSAFARI_APP_SIGNATURE";
				}
				// Safari 4x4 Ipad Paid
				if (Script.Safari4x4Game == true)
				{
					AppId = "IPAD_PAID_SAFARI4X4_APP_ID";
					AppSignature = "IPAD_PAID_SAFARI4X4_APP_SIGNATURE";
				}
			}
		}

		// Every path through the method reaches this call, including one where no block matched
		// and the fields still hold their Inspector values.
		Chartboost.CreateWithAppId( AppId, AppSignature );
	}

	/// <summary>
	/// The upgrades video uses the SDK's MainMenu location. ShowUpgradesVideo,
	/// UpgradesVideoAvailableCheck and the callbacks all branch on MainMenu for upgrades, so they
	/// must stay in step with this choice.
	/// </summary>
	public void CacheUpgradesVideo()
	{
		Chartboost.cacheRewardedVideo(CBLocation.MainMenu);
	}

	/// <summary>
	/// GameOver is the location for the video offered after a death, matched by ShowDieVideo,
	/// DieVideoAvailableCheck and the callbacks.
	/// </summary>
	public void CacheDieVideo()
	{
		Chartboost.cacheRewardedVideo(CBLocation.GameOver);
	}

	/// <summary>
	/// Refreshes the availability flag, then either plays the video or, when none is ready, only
	/// requests a load and returns. Nothing reports that second outcome to the caller, who must
	/// call again later.
	/// </summary>
	public void ShowUpgradesVideo()
	{
		UpgradesRewardedVideoAvailable = Chartboost.hasRewardedVideo(CBLocation.MainMenu);
		if(UpgradesRewardedVideoAvailable == true)
		{
			// Volume is set to zero as well as stopped, so the theme stays silent even if
			// something plays it again while the video runs.
			MenuMainLoop.MusicTheme.volume = 0;
			MenuMainLoop.MusicTheme.Stop();

			// The upgrades path pauses through MenuMainLoop itself, whereas the die path uses
			// MenuMainLoop.MainLoop; each object must exist for its own path.
			MenuMainLoop.PauseVideoListener();

			Chartboost.showRewardedVideo(CBLocation.MainMenu);
		}
		else
		{
			CacheUpgradesVideo();
		}
	}

	/// <summary>
	/// Follows the same flow as ShowUpgradesVideo but for GameOver. The pause and the later
	/// callbacks go through MenuMainLoop.MainLoop, so that member must be set as well as
	/// MenuMainLoop.
	/// </summary>
	public void ShowDieVideo()
	{
		DieRewardedVideoAvailable = Chartboost.hasRewardedVideo(CBLocation.GameOver);
		if(DieRewardedVideoAvailable == true)
		{
			MenuMainLoop.MusicTheme.volume = 0;
			MenuMainLoop.MusicTheme.Stop();
			
			MenuMainLoop.MainLoop.PauseVideoListener();
			
			Chartboost.showRewardedVideo(CBLocation.GameOver);
		}
		else
		{
			CacheDieVideo();
		}
	}

	/// <summary>
	/// A finished load is not recorded here. DieRewardedVideoAvailable and
	/// UpgradesRewardedVideoAvailable change only when a Show or check method queries the SDK.
	/// </summary>
	void didCacheRewardedVideo( CBLocation location )
	{
		if (location == CBLocation.MainMenu)
		{
		}
		if (location == CBLocation.GameOver)
		{
		}
	}

	/// <summary>
	/// Unlike ShowUpgradesVideo, this never plays anything. It refreshes
	/// UpgradesRewardedVideoAvailable and requests a load only when the answer is false, so
	/// repeated calls don't request a video that is already cached.
	/// </summary>
	public void UpgradesVideoAvailableCheck()
	{
		UpgradesRewardedVideoAvailable = Chartboost.hasRewardedVideo(CBLocation.MainMenu);
		if(UpgradesRewardedVideoAvailable == false)
		{
			CacheUpgradesVideo();
		}
	}

	/// <summary>
	/// Counterpart of UpgradesVideoAvailableCheck for the GameOver video. It requests a load only
	/// when the SDK reports none ready.
	/// </summary>
	public void DieVideoAvailableCheck()
	{
		DieRewardedVideoAvailable = Chartboost.hasRewardedVideo(CBLocation.GameOver);
		if(DieRewardedVideoAvailable == false)
		{
			CacheDieVideo();
		}
	}

	/// <summary>
	/// This is public, unlike the other handlers, but OnEnable wires it to the SDK event in the
	/// same way. MainMenu completions go to MenuMainLoop and GameOver completions to
	/// MenuMainLoop.MainLoop; any other location triggers nothing.
	/// </summary>
	public void didCompleteRewardedVideo(CBLocation location, int reward)
	{
		if (location == CBLocation.MainMenu)
		{
			MenuMainLoop.UpgradeVideoSucuess();
		}
		if (location == CBLocation.GameOver)
		{
			MenuMainLoop.MainLoop.DieVideoSuccuess();
		}
	}

	// Use event handlers to respond to events
	void didInitialize( bool status )
	{
	}

	void didFailToRecordClick( CBLocation location, CBClickError error )
	{
	}

	void didPauseClickForConfirmation()
	{
	}

	/// <summary>
	/// Load failures are reported per location to the same objects the Show methods used, so a
	/// failed GameOver load reaches MenuMainLoop.MainLoop even if no video was being shown. The two
	/// checks are independent ifs, and any other location calls neither.
	/// </summary>
	void didFailToLoadRewardedVideo( CBLocation location, CBImpressionError error)
	{
		if (location == CBLocation.MainMenu)
		{
			MenuMainLoop.UpgradeVideoFailed();
		}
		if (location == CBLocation.GameOver)
		{
			MenuMainLoop.MainLoop.DieVideoFailed();
		}
	}

	/// <summary>
	/// A dismissal goes to the same failure methods as a load failure, so the receivers can't tell
	/// the two apart; only didCompleteRewardedVideo reports success.
	/// </summary>
	void didDismissRewardedVideo( CBLocation location)
	{
		if (location == CBLocation.MainMenu)
		{
			MenuMainLoop.UpgradeVideoFailed();
		}
		if (location == CBLocation.GameOver)
		{
			MenuMainLoop.MainLoop.DieVideoFailed();
		}
	}

	/// <summary>
	/// Closing calls nothing here; outcomes reach the game only through the complete, dismiss and
	/// load-failure handlers.
	/// </summary>
	void didCloseRewardedVideo( CBLocation location)
	{
	}

	void didClickRewardedVideo( CBLocation location)
	{
	}

	void willDisplayVideo( CBLocation location ){
	}
}
