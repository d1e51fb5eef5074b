/*
 * Holds a build's edition, platform and game-title switches along with store identifiers for the
 * titles, and turns them into a rate-this-app prompt and a few native message popups. DoRateMe
 * reads the flags in a fixed order. The TV switch stops it first. Then the free, all-unlocked or
 * paid edition picks a set of identifiers, and each platform flag either fills AndroidID with a
 * store prefix plus package names or fills AppleID with a listing ID. The two strings are fields
 * on the component, so whatever the last matching branch leaves there is what the popup receives.
 * The purchase and restore methods each show a one-button popup with fixed text and only log their
 * button and dismiss callbacks.
 */
using UnityEngine;
using Rewired.Integration.UnityUI;
/// <summary>
/// Etc.  If you want to add functions that don't fit anywhere else add them here, so the GlobalGameController doesn't get cluttered.
/// </summary> 

public class Etc : MonoBehaviour {
    private int PrefAm;

    /// <summary>
    /// Handed to the rate popup as the Apple ID. DoRateMe overwrites it only when an iOS platform
    /// flag and a matching game flag are both true; otherwise the Inspector value, or the value
    /// from an earlier call, is passed on unchanged.
    /// </summary>
    public string AppleID;
	/// <summary>
	/// DoRateMe rebuilds this into a full store address, a prefix followed by package names, not a
	/// bare ID. If neither AndroidVersion nor AmazonVersion is true, the existing value goes to the
	/// popup untouched.
	/// </summary>
	public string AndroidID;

    /// <summary>
    /// The first edition switch DoRateMe checks. When true it selects the free identifiers even if
    /// AllUnlockedVersion is also true. With both edition flags false, the paid (Pro) identifiers
    /// are used.
    /// </summary>
    public bool FreeVersion = false;
    /// <summary>
    /// Selects the Unlocked package names, but only when FreeVersion is false.
    /// </summary>
    public bool AllUnlockedVersion = false;

    [Header("Only Mobile Version")]
    public bool MobileVersion = false;

    [Header("TV Versions")]
    public bool AmazonTVVersion = false;
    public bool AndroidTVVersion = false;
    public bool IOSTVVersion = false;
    /// <summary>
    /// The only TV flag this class reads. When true, DoRateMe returns before building any ID, so no
    /// rate popup appears; the other TV flags in this group do not change that path.
    /// </summary>
    public bool TVVersion = false;

    [Header("Mac Versions")]
    public bool MacVersion = false;

    [Header("FB Versions")]
    public bool FBVersion = false;
    public bool FBWebGLVersion = false;

    [Header("W10 Versions")]
    public bool Win10Version = false;
    public bool Win10MobileVersion = false;
    public bool Win10TabletVersion = false;
    public bool Win10PCVersion = false;

    /// <summary>
    /// AndroidVersion and AmazonVersion each rebuild AndroidID from scratch in DoRateMe. The Amazon
    /// block runs second, so with both true the Amazon address replaces the market one.
    /// </summary>
    [Header("Android Versions")]
    public bool AndroidVersion = false;
    public bool AmazonVersion = false;
    public bool KindleVersion = false;
    public bool AmazonUnderVersion = false;


    /// <summary>
    /// UniversalVersion, IphoneVersion and IpadVersion each assign AppleID for their own set of
    /// titles, checked in that order. Where two apply to the same title the later one wins:
    /// AssassinGame with both IphoneVersion and IpadVersion true ends with AssassinHDFreeItunesID
    /// in a free build.
    /// </summary>
    [Header("IOS Versions")]
    public bool UniversalVersion = false;
    public bool IphoneVersion = false;
    public bool IpadVersion = false;
    [HideInInspector]
    public bool AppleWatch = false;
    public bool GameCenter = false;
    public bool IosVersion = false;


    //-----------------------

    [HideInInspector]
    public bool ZombieGame;
    /// <summary>
    /// The zombie title flags below are hidden from the Inspector, so they are not set there.
    /// DoRateMe reads every one of them except ZombieGame.
    /// </summary>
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

    /// <summary>
    /// Game flags are not exclusive. On Android each true flag appends its package name to
    /// AndroidID, so two true flags yield one address with both names joined end to end. On Apple
    /// each true flag assigns AppleID, so the last true flag in code order decides.
    /// </summary>
    [Header("Game Versions")]
    public bool AssassinGame = false;
    public bool IceAgeGame = false;
    public bool Safari2Game = false;
    public bool Dino2Game = false;
    public bool TrophyHuntGame = false;
    public bool DinoSafariGame = false;
    public bool Safari4x4Game = false;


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

    /// <summary>
    /// DoRateMe copies one of these whole into AppleID with no prefix, unlike the Android package
    /// names, which are appended to a store prefix.
    /// </summary>
    [Header("Rate Me ID's - Apple")]

    [Header("Zombie Versions")]
    public string ZombieFortressFreeItunesID = "ZOMBIE_FORTRESS_FREE_ITUNES_ID";
    public string ZombieFortressProItunesID = "ZOMBIE_FORTRESS_PRO_ITUNES_ID";
    public string ZombieDinoFreeItunesID = "ZOMBIE_DINO_FREE_ITUNES_ID";
    public string ZombieDinoProItunesID = "ZOMBIE_DINO_PRO_ITUNES_ID";
    public string ZombieIceAgeFreeItunesID = "ZOMBIE_ICE_AGE_FREE_ITUNES_ID";
    public string ZombieIceAgeProItunesID = "ZOMBIE_ICE_AGE_PRO_ITUNES_ID";
    public string ZombieSafariFreeItunesID = "ZOMBIE_SAFARI_FREE_ITUNES_ID";
    public string ZombieSafariProItunesID = "ZOMBIE_SAFARI_PRO_ITUNES_ID";
    public string ZombieTrophyFreeItunesID = "ZOMBIE_TROPHY_FREE_ITUNES_ID";
    public string ZombieTrophyProItunesID = "ZOMBIE_TROPHY_PRO_ITUNES_ID";

    [Header("Hunter Versions")]
    public string AssassinFreeItunesID = "ASSASSIN_FREE_ITUNES_ID";
    public string AssassinProItunesID = "ASSASSIN_PRO_ITUNES_ID";
    public string AssassinHDProItunesID = "ASSASSIN_HD_PRO_ITUNES_ID";
    public string AssassinHDFreeItunesID = "ASSASSIN_HD_FREE_ITUNES_ID";
    public string DinoSafariProItunesID = "DINO_SAFARI_PRO_ITUNES_ID";
    public string DinoSafariFreeItunesID = "DINO_SAFARI_FREE_ITUNES_ID";
    public string DinoSafariHDProItunesID = "DINO_SAFARI_HD_PRO_ITUNES_ID";
    public string DinoSafariHDFreeItunesID = "DINO_SAFARI_HD_FREE_ITUNES_ID";
    public string Safari4x4ProItunesID = "SAFARI_4X4_PRO_ITUNES_ID";
    public string Safari4x4nFreeItunesID = "SAFARI_4X4_FREE_ITUNES_ID";
    public string Safari4x4HDProItunesID = "SAFARI_4X4_HD_PRO_ITUNES_ID";
    public string Safari4x4HDFreeItunesID = "SAFARI_4X4_HD_FREE_ITUNES_ID";
    public string IceAgeProItunesID = "ICE_AGE_PRO_ITUNES_ID";
    public string IceAgeFreeItunesID = "ICE_AGE_FREE_ITUNES_ID";
    public string Safari2ProItunesID = "SAFARI2_PRO_ITUNES_ID";
    public string Safari2FreeItunesID = "SAFARI2_FREE_ITUNES_ID";
    public string Safari2HDProItunesID = "SAFARI2_HD_PRO_ITUNES_ID";
    public string Safari2HDFreeItunesID = "SAFARI2_HD_FREE_ITUNES_ID";
    public string Dino2ProItunesID = "DINO2_PRO_ITUNES_ID";
    public string Dino2FreeItunesID = "DINO2_FREE_ITUNES_ID";
    public string TrophyHuntProItunesID = "TROPHY_HUNT_PRO_ITUNES_ID";
    public string TrophyHuntFreeItunesID = "TROPHY_HUNT_FREE_ITUNES_ID";

    /// <summary>
    /// These are package names only. DoRateMe places them directly after the market prefix it
    /// writes into AndroidID, so a value that already carries a prefix would produce a doubled
    /// address.
    /// </summary>
    [Header("Rate Me ID's - Android")]

    [Header("Zombie Versions")]
    public string ZombieFortressFreeAndroidID = "com.example.zombiefortressfree";
    public string ZombieFortressProAndroidID = "com.example.zombiefortresspro";
    public string ZombieDinoFreeAndroidID = "com.example.zombiefortressdinofree";
    public string ZombieDinoProAndroidID = "com.example.zombiefortressdinopro";
    public string ZombieIceAgeFreeAndroidID= "com.example.zombiefortressiceagefree";
    public string ZombieIceAgeProAndroidID = "com.example.zombiefortressiceagepro";
    public string ZombieSafariFreeAndroidID = "com.example.zombiefortresssafarifree";
    public string ZombieSafariProAndroidID = "com.example.zombiefortresssafaripro";
    public string ZombieTrophyFreeAndroidID = "com.example.zombiefortresstrophyfree";
    public string ZombieTrophyProAndroidID = "com.example.zombiefortresstrophypro";

    [Header("Hunter Versions")]
    public string AssassinProAndroidID = "com.example.dinosaurassassinhd";
	public string AssassinFreeAndroidID = "com.example.dinosaurassassinfree";
    public string IceAgeProAndroidID = "com.example.iceagehunterpro";
    public string IceAgeFreeAndroidID = "com.example.iceagehunter";
	public string Safari2ProAndroidID = "com.example.safari2";
    public string Safari2FreeAndroidID = "com.example.safari2androidfree";
    public string Dino2ProAndroidID = "com.example.dinosafari2pro";
    public string Dino2FreeAndroidID = "com.example.dinosafari2";
	public string TrophyHuntProAndroidID = "com.example.trophyhuntpro";
	public string TrophyHuntFreeAndroidID = "com.example.trophyhunt";
	public string DinoSafariProAndroidID = "com.example.dinosaursafari";
	public string DinoSafariFreeAndroidID = "com.example.dinosaursafarifree";
	public string Safari4x4ProAndroidID = "com.example.jeepsafari";
    public string Safari4x4nFreeAndroidID = "com.example.jeepsafarifree";

    /// <summary>
    /// Read only when FreeVersion is false and AllUnlockedVersion is true, and only under
    /// AndroidVersion. No Apple or Amazon identifiers are selected from these fields.
    /// </summary>
    [Header("Unlocked Zombie Versions")]
    public string ZombieFortressUnlockedAndroidID = "com.example.zombiefortressunlocked";
    public string ZombieDinoUnlockedAndroidID = "com.example.zombiefortressdinounlocked";
    public string ZombieIceAgeUnlockedAndroidID = "com.example.zombiefortressiceageunlocked";
    public string ZombieSafariUnlockedAndroidID = "com.example.zombiefortresssafariunlocked";
    public string ZombieTrophyUnlockedAndroidID = "com.example.zombiefortresstrophyunlocked";

    [Header("Unlocked Hunter Versions")]
    public string AssassinUnlockedAndroidID = "com.example.dinosassassinunlocked";
    public string IceAgeUnlockedAndroidID = "com.example.iceagehunterunlocked";
    public string Safari2UnlockedAndroidID = "com.example.safari2unlocked";
    public string Dino2UnlockedAndroidID = "com.example.dino2unlocked";
    public string TrophyUnlockedAndroidID = "com.example.trophyhuntunlocked";
    public string DinoSafariUnlockedAndroidID = "com.example.dinosaursafariunlocked";
    public string Safari4x4UnlockedAndroidID = "com.example.safari4x4unlocked";

    /// <summary>
    /// Appended after the Amazon prefix when AmazonVersion is true. This group has separate free
    /// and pro names per title and no zombie entries.
    /// </summary>
    [Header("Rate Me ID's - Android Amazon")]

    [Header("Hunter Versions")]
    public string AssassinProAmazonAndroidID = "com.example.dinosaurassassinprokindle";
    public string AssassinFreeAmazonAndroidID = "com.example.dinosaurassassinfreekindle";
    public string IceAgeProAmazonAndroidID = "com.example.iceagehunterprokindle";
    public string IceAgeFreeAmazonAndroidID = "com.example.iceagehunterkindle";
    public string Safari2ProAmazonAndroidID = "com.example.safari2prokindle";
    public string Safari2FreeAmazonAndroidID = "com.example.safari2kindle";
    public string Dino2ProAmazonAndroidID = "com.example.dinosafari2prokindle";
    public string Dino2FreeAmazonAndroidID = "com.example.dinosafari2kindle";
    public string TrophyHuntProAmazonAndroidID = "com.example.trophyhuntprokindle";
    public string TrophyHuntFreeAmazonAndroidID = "com.example.trophyhuntkindle";
    public string DinoSafariProAmazonAndroidID = "com.example.dinosaursafariprokindle";
    public string DinoSafariFreeAmazonAndroidID = "com.example.dinosaursafarikindle";
    public string Safari4x4ProAmazonAndroidID = "com.example.safari4x4prokindle";
    public string Safari4x4nFreeAmazonAndroidID = "com.example.safari4x4kindle";



    /// <summary>
    /// Builds the two store identifiers from the edition, platform and game flags, then opens the
    /// rate popup with them. Both IDs are handed over on every call that gets past the TV check.
    /// Branches that do not run leave a field holding whatever it had before, including a value
    /// from an earlier call.
    /// </summary>
    public void DoRateMe(){


		// TV builds never show the prompt. Returning here also leaves AppleID and AndroidID
		// exactly as they were.
		if (TVVersion == true) {

			return;

		}

        // Edition picks one of three branches: free, then all-unlocked, then the final else for
        // paid. FreeVersion takes precedence, so a build with both edition flags set rates the
        // free listing.
        if (FreeVersion == true)
        {
			//-----------------------

            if (AndroidVersion == true)
            {

                // Resetting to the bare prefix first keeps a repeated call from appending the
                // package name a second time. For example, AssassinGame true gives the prefix
                // followed by AssassinFreeAndroidID.
                AndroidID = "market://details?id=";

                if (ZombieFortress == true)
                {
                    AndroidID = AndroidID + ZombieFortressFreeAndroidID;
                }

                if (ZombieDinoGame == true)
                {
                    AndroidID = AndroidID + ZombieDinoFreeAndroidID;
                }

                if (ZombieIceAgeGame == true)
                {
                    AndroidID = AndroidID + ZombieIceAgeFreeAndroidID;
                }

                if (ZombieSafariGame == true)
                {
                    AndroidID = AndroidID + ZombieSafariFreeAndroidID;
                }

                if (ZombieTrophyGame == true)
                {
                    AndroidID = AndroidID + ZombieTrophyFreeAndroidID;
                }

                //----

                if (AssassinGame == true)
                {

                    AndroidID = AndroidID + AssassinFreeAndroidID;

                }

                if (IceAgeGame == true)
                {

                    AndroidID = AndroidID + IceAgeFreeAndroidID;

                }

                if (Safari2Game == true)
                {

                    AndroidID = AndroidID + Safari2FreeAndroidID;

                }

                if (Dino2Game == true)
                {

                    AndroidID = AndroidID + Dino2FreeAndroidID;

                }

                if (TrophyHuntGame == true)
                {

                    AndroidID = AndroidID + TrophyHuntFreeAndroidID;

                }

                if (DinoSafariGame == true)
                {

                    AndroidID = AndroidID + DinoSafariFreeAndroidID;

                }

                if (Safari4x4Game == true)
                {

                    AndroidID = AndroidID + Safari4x4nFreeAndroidID;

                }

            }
			//-----------------------

            if (AmazonVersion == true) {

				// Overwrites any market address built just above, so when AndroidVersion and
				// AmazonVersion are both true only the Amazon address survives.
				AndroidID = "http://www.amazon.com/gp/mas/dl/android?p=";

                if (ZombieFortress == true)
                {
                    AndroidID = AndroidID + "";
                }

                if (ZombieDinoGame == true)
                {
                    AndroidID = AndroidID + "";
                }

                if (ZombieIceAgeGame == true)
                {
                    AndroidID = AndroidID + "";
                }

                if (ZombieSafariGame == true)
                {
                    AndroidID = AndroidID + "";
                }

                if (ZombieTrophyGame == true)
                {
                    AndroidID = AndroidID + "";
                }

                //----

                if (AssassinGame == true) {

					// Amazon uses its own package names, distinct from the market names for the
					// same title.
					AndroidID = AndroidID + AssassinFreeAmazonAndroidID;

				}

				if (IceAgeGame == true) {

					AndroidID = AndroidID + IceAgeFreeAmazonAndroidID;

				}

				if (Safari2Game == true) {

					AndroidID = AndroidID + Safari2FreeAmazonAndroidID;

				}

				if (Dino2Game == true) {

					AndroidID = AndroidID + Dino2FreeAmazonAndroidID;

				}

				if (TrophyHuntGame == true) {

					AndroidID = AndroidID + TrophyHuntFreeAmazonAndroidID;

				}

				if (DinoSafariGame == true) {

					AndroidID = AndroidID + DinoSafariFreeAmazonAndroidID;

				}

				if (Safari4x4Game == true) {

					AndroidID = AndroidID + Safari4x4nFreeAmazonAndroidID;

				}

			}

			//-----------------------		

            if (UniversalVersion == true)
            {

                // Apple IDs are assigned, not appended. If several game flags are true, the last
                // matching check in this order decides, e.g. ZombieFortress and TrophyHuntGame
                // both true ends with TrophyHuntFreeItunesID.
                if (ZombieFortress == true)
                {
                    AppleID = ZombieFortressFreeItunesID;
                }			

                if (ZombieDinoGame == true)
                {
                    AppleID = ZombieDinoFreeItunesID;
                }

                if (ZombieIceAgeGame == true)
                {
                    AppleID = ZombieIceAgeFreeItunesID;
                }

                if (ZombieSafariGame == true)
                {
                    AppleID = ZombieSafariFreeItunesID;
                }

                if (ZombieTrophyGame == true)
                {
                    AppleID = ZombieTrophyFreeItunesID;
                }

                //----


                if (IceAgeGame == true)
                {

                    AppleID = IceAgeFreeItunesID;

                }

                if (Dino2Game == true)
                {

                    AppleID = Dino2FreeItunesID;

                }

                if (TrophyHuntGame == true)
                {

                    AppleID = TrophyHuntFreeItunesID;

                }

            }

			//-----------------------		

            if (IphoneVersion == true)
            {

                // Assassin, Safari2, DinoSafari and Safari4x4 have separate iPhone and HD
                // listings, so they are matched here and under IpadVersion rather than under
                // UniversalVersion.
                if (AssassinGame == true)
                {

                    AppleID = AssassinFreeItunesID;

                }

                if (Safari2Game == true)
                {

                    AppleID = Safari2FreeItunesID;

                }


                if (DinoSafariGame == true)
                {

                    AppleID = DinoSafariFreeItunesID;

                }


                if (Safari4x4Game == true)
                {

                    AppleID = Safari4x4nFreeItunesID;

                }

            }

            // Checked after IphoneVersion, so with both flags true the HD listing replaces the
            // iPhone one for the same title.
            if (IpadVersion == true)
            {

                if (AssassinGame == true)
                {

                    AppleID = AssassinHDFreeItunesID;

                }

                if (Safari2Game == true)
                {

                    AppleID = Safari2HDFreeItunesID;

                }


                if (DinoSafariGame == true)
                {

                    AppleID = DinoSafariHDFreeItunesID;

                }

                if (Safari4x4Game == true)
                {

                    AppleID = Safari4x4HDFreeItunesID;

                }

            }

			//-----------------------

			//-----------------------

		} else if (AllUnlockedVersion == true) {

			//-----------------------

			if (AndroidVersion == true) {

				// Same prefix reset as in the free branch, but followed by the Unlocked package
				// names.
				AndroidID = "market://details?id=";

                if (ZombieFortress == true)
                {
                    AndroidID = AndroidID + ZombieFortressUnlockedAndroidID;
                }

                if (ZombieDinoGame == true)
                {
                    AndroidID = AndroidID + ZombieDinoUnlockedAndroidID;
                }

                if (ZombieIceAgeGame == true)
                {
                    AndroidID = AndroidID + ZombieIceAgeUnlockedAndroidID;
                }

                if (ZombieSafariGame == true)
                {
                    AndroidID = AndroidID + ZombieSafariUnlockedAndroidID;
                }

                if (ZombieTrophyGame == true)
                {
                    AndroidID = AndroidID + ZombieTrophyUnlockedAndroidID;
                }

                //----

									if (AssassinGame == true) {

										AndroidID = AndroidID + AssassinUnlockedAndroidID;

				}

				if (IceAgeGame == true) {

					AndroidID = AndroidID + IceAgeUnlockedAndroidID;

				}

				if (Safari2Game == true) {

					AndroidID = AndroidID + Safari2UnlockedAndroidID;

				}

				if (Dino2Game == true) {

					AndroidID = AndroidID + Dino2UnlockedAndroidID;

				}

				if (TrophyHuntGame == true) {

					AndroidID = AndroidID + TrophyUnlockedAndroidID;

				}

				if (DinoSafariGame == true) {

					AndroidID = AndroidID + DinoSafariUnlockedAndroidID;

				}

				if (Safari4x4Game == true) {

					AndroidID = AndroidID + Safari4x4UnlockedAndroidID;

				}

			}

			//-----------------------

			if (AmazonUnderVersion == true) {

			}

			//-----------------------		

            if (UniversalVersion == true)
            {

                if (IceAgeGame == true)
                {

                    AppleID = "";

                }

                if (Dino2Game == true)
                {

                    AppleID = "";

                }

                if (TrophyHuntGame == true)
                {

                    AppleID = "";

                }

            }

			//-----------------------		

            if (IphoneVersion == true)
            {

                if (AssassinGame == true)
                {

                    AppleID = "";

                }

                if (Safari2Game == true)
                {

                    AppleID = "";

                }


                if (DinoSafariGame == true)
                {

                    AppleID = "";

                }


                if (Safari4x4Game == true)
                {

                    AppleID = "";

                }

            }

            if (IpadVersion == true)
            {

                if (AssassinGame == true)
                {

                    AppleID = "";

                }

                if (Safari2Game == true)
                {

                    AppleID = "";

                }


                if (DinoSafariGame == true)
                {

                    AppleID = "";

                }

                if (Safari4x4Game == true)
                {

                    AppleID = "";

                }

            }

			//-----------------------	

		} else {
			//-----------------------

			if (AndroidVersion == true) {

				// Paid edition, reached whenever neither FreeVersion nor AllUnlockedVersion is
				// true. The market prefix is reset here too before Pro names are appended.
				AndroidID = "market://details?id=";

				if (ZombieFortress == true) {

					// For example, ZombieFortress true gives the prefix followed by
					// ZombieFortressProAndroidID.
					AndroidID = AndroidID + ZombieFortressProAndroidID;

				}

                if (ZombieDinoGame == true)
                {

                    AndroidID = AndroidID + ZombieDinoProAndroidID;

                }

                if (ZombieIceAgeGame == true)
                {

                    AndroidID = AndroidID + ZombieIceAgeProAndroidID;

                }

                if (ZombieSafariGame == true)
                {

                    AndroidID = AndroidID + ZombieSafariProAndroidID;

                }

                if (ZombieTrophyGame == true)
                {

                    AndroidID = AndroidID + ZombieTrophyProAndroidID;

                }

                //----

                if (AssassinGame == true) {

					AndroidID = AndroidID + AssassinProAndroidID;

				}

				if (IceAgeGame == true) {

					AndroidID = AndroidID + IceAgeProAndroidID;

				}

				if (Safari2Game == true) {

					AndroidID = AndroidID + Safari2ProAndroidID;

				}

				if (Dino2Game == true) {

					AndroidID = AndroidID + Dino2ProAndroidID;

				}

                if (TrophyHuntGame == true)
                {

                    AndroidID = AndroidID + TrophyHuntProAndroidID;

                }

                if (DinoSafariGame == true) {

					AndroidID = AndroidID + DinoSafariProAndroidID;

				}

				if (Safari4x4Game == true) {

					AndroidID = AndroidID + Safari4x4ProAndroidID;

				}

			}

			//-----------------------

			if (AmazonVersion == true) {

				// As in the free branch, this replaces any market address built just above.
				AndroidID = "http://www.amazon.com/gp/mas/dl/android?p=";

                if (ZombieFortress == true)
                {
                    AndroidID = AndroidID + "";
                }

                if (ZombieDinoGame == true)
                {
                    AndroidID = AndroidID + "";
                }

                if (ZombieIceAgeGame == true)
                {
                    AndroidID = AndroidID + "";
                }

                if (ZombieSafariGame == true)
                {
                    AndroidID = AndroidID + "";
                }

                if (ZombieTrophyGame == true)
                {
                    AndroidID = AndroidID + "";
                }

                //----

                if (AssassinGame == true) {

					// Paid Amazon builds use the ProAmazon names, separate from the free Amazon
					// ones.
					AndroidID = AndroidID + AssassinProAmazonAndroidID;

				}

				if (IceAgeGame == true) {

					AndroidID = AndroidID + IceAgeProAmazonAndroidID;

				}

				if (Safari2Game == true) {

					AndroidID = AndroidID + Safari2ProAmazonAndroidID;

				}

				if (Dino2Game == true) {

					AndroidID = AndroidID + Dino2ProAmazonAndroidID;

				}

				if (TrophyHuntGame == true) {

					AndroidID = AndroidID + TrophyHuntProAmazonAndroidID;

				}

				if (DinoSafariGame == true) {

					AndroidID = AndroidID + DinoSafariProAmazonAndroidID;

				}

				if (Safari4x4Game == true) {

					AndroidID = AndroidID + Safari4x4ProAmazonAndroidID;

				}

			}

			//-----------------------		

            if (UniversalVersion == true)
            {

                // Same order and last-one-wins rule as the free Universal block, using the Pro
                // IDs.
                if (ZombieFortress == true)
                {
                    AppleID = ZombieFortressProItunesID;
                }

                if (ZombieDinoGame == true)
                {
                    AppleID = ZombieDinoProItunesID;
                }

                if (ZombieIceAgeGame == true)
                {
                    AppleID = ZombieIceAgeProItunesID;
                }

                if (ZombieSafariGame == true)
                {
                    AppleID = ZombieSafariProItunesID;
                }

                if (ZombieTrophyGame == true)
                {
                    AppleID = ZombieTrophyProItunesID;
                }

                //----


                if (IceAgeGame == true)
                {

                    AppleID = IceAgeProItunesID;

                }

                if (Dino2Game == true)
                {

                    AppleID = Dino2ProItunesID;

                }

                if (TrophyHuntGame == true)
                {

                    AppleID = TrophyHuntProItunesID;

                }

            }
			//-----------------------		

            if (IphoneVersion == true)
            {

                if (AssassinGame == true)
                {

                    AppleID = AssassinProItunesID;

                }

                if (Safari2Game == true)
                {

                    AppleID = Safari2ProItunesID;

                }


                if (DinoSafariGame == true)
                {

                    AppleID = DinoSafariProItunesID;

                }


                if (Safari4x4Game == true)
                {

                    AppleID = Safari4x4ProItunesID;

                }

            }

            // As in the free branch, iPad is checked last and overrides iPhone when both are true.
            if (IpadVersion == true)
            {

                if (AssassinGame == true)
                {

                    AppleID = AssassinHDProItunesID;

                }

                if (Safari2Game == true)
                {

                    AppleID = Safari2HDProItunesID;

                }


                if (DinoSafariGame == true)
                {

                    AppleID = DinoSafariHDProItunesID;

                }

                if (Safari4x4Game == true)
                {

                    AppleID = Safari4x4HDProItunesID;

                }

            }
			//-----------------------

		}

		// Created only after both IDs are settled, since the setters below take the current field
		// values.
		MNRateUsPopup rateMe = new MNRateUsPopup( "Like this game?", "Please rate to support future updates!", "Rate App", "No, Thanks", "Later" );
		// Both IDs are set whatever the platform flags are. AndroidID arrives as a full store
		// address, not a bare package name.
		rateMe.SetAppleId( AppleID );
		rateMe.SetAndroidAppUrl( AndroidID );
		// The listeners only write to the Unity log. No choice is stored, so nothing here stops
		// the prompt from being shown again on the next call.
		rateMe.AddDeclineListener( () => { Debug.Log( "rate us declined" ); } );
		rateMe.AddRemindListener( () => { Debug.Log( "remind me later" ); } );
		rateMe.AddRateUsListener( () => { Debug.Log( "rate us!!!" ); } );
		rateMe.AddDismissListener( () => { Debug.Log( "rate us dialog dismissed :(" ); } );
		rateMe.Show();
    }

    /// <summary>
    /// Shows a one-button confirmation naming the amount bought. "f0" formats the integer with no
    /// decimal places, so No = 500 gives "Thanks for buying 500 Sungas."
    /// </summary>
    public void PurchaseSuccessful (int No)
    {
		MNPopup popUp = new MNPopup( "Purchase Successful", ("Thanks for buying " + No.ToString("f0") + " Sungas.") );
		popUp.AddAction( "Ok", () => { Debug.Log( "Ok action callback" ); } );
		popUp.AddDismissListener( () => { Debug.Log( "dismiss listener" ); } );
		popUp.Show();
    }

    /// <summary>
    /// Fixed message for the full-unlock purchase. It only shows text; nothing in this method
    /// changes any flag on this component.
    /// </summary>
    public void PurchaseGoldenSuccessful()
    {
		MNPopup popUp = new MNPopup( "Purchase Successful", ("Everthing is now Unlocked, Restart game and Enjoy!.") );
		popUp.AddAction( "Ok", () => { Debug.Log( "Ok action callback" ); } );
		popUp.AddDismissListener( () => { Debug.Log( "dismiss listener" ); } );
		popUp.Show();
    }

    /// <summary>
    /// Shown on a failed purchase. Like the other popups, its button and dismiss callbacks only
    /// log.
    /// </summary>
    public void PurchaseFailed()
    {
		MNPopup popUp = new MNPopup( "Purchase Failed", ("Please try again.  You was not charged.") );
		popUp.AddAction( "Ok", () => { Debug.Log( "Ok action callback" ); } );
		popUp.AddDismissListener( () => { Debug.Log( "dismiss listener" ); } );
		popUp.Show();
    }

    /// <summary>
    /// Shown when a restore finds no items. It is built like the other purchase popups, with one Ok
    /// action and a logging dismiss listener.
    /// </summary>
    public void NothingToRestore()
    {
		MNPopup popUp = new MNPopup( "Purchased Items", ("There are no more items available to restore at this time") );
		popUp.AddAction( "Ok", () => { Debug.Log( "Ok action callback" ); } );
		popUp.AddDismissListener( () => { Debug.Log( "dismiss listener" ); } );

		popUp.Show();
    }



    /// <summary>
    /// Ends the preloader by calling MNP.HidePreloader, with no other cleanup or state change in
    /// this class.
    /// </summary>
    void OnPreloaderTimeOut()
    {
        MNP.HidePreloader();
    }



}
