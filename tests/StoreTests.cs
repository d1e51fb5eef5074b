/*
 * Checks the in-app store: which catalogue is registered for each edition, store and title, when
 * setup is skipped, and what happens on paid, unpaid, unknown and golden-ticket purchases. Tests
 * boot a build and read the store it registered through the base class. Setting
 * UnityPurchasing.nextPurchasePaid decides whether the next purchase succeeds. Some tests call
 * Restart between two boots, which keeps PlayerPrefs, to check what the game saved.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

// The store.
public class StoreTests : GameTest {
	[Fact]
	public void StoreSetup_RegistersTheEditionsCatalogue() {
		Boot("FreeVersion", "AndroidVersion", "AssassinGame");
		// Every id in HunterIds must be registered for the default free build.
		Assert.All(Program.HunterIds, id => Assert.NotNull(Store.products.WithID(id)));
	}

	[Theory]
	[InlineData("FreeVersion AndroidVersion ZombieGame", "chest.65.sungas")]
	[InlineData("FreeVersion AndroidVersion Safari2Game", "safari2.chest.100.sungas")]
	[InlineData("FreeVersion AndroidVersion AmazonVersion KindleVersion Safari2Game", "Safari2KindleIAP.chest.100.sungas")]
	[InlineData("MacVersion ZombieFortress", "ZombieFortressProMacIAP.golden.ticket")]
	[InlineData("FBVersion TrophyHuntGame", "TrophyFBIAP.golden.ticket")]
	public void StoreSetup_CatalogueFollowsEditionStoreAndTitle(string flags, string id) {
		// OwnIds runs between Build and Boot, so every product array holds ids prefixed with its
		// own field name; for example, "TrophyFBIAP.golden.ticket" can only come from the
		// TrophyFBIAP array.
		Build(flags.Split(' '));
		OwnIds();
		Program.Boot();
		Assert.NotNull(Store.products.WithID(id));
	}

	[Theory]
	[InlineData("AllUnlockedVersion")]
	[InlineData("AmazonUnderVersion")]
	public void StoreSetup_SkippedForUnlockedAndUndergroundBuilds(string edition) {
		Boot("AndroidVersion", "AssassinGame", edition);
		// A null store means store setup never ran.
		Assert.Null(Store);
	}

	[Fact]
	public void StoreSetup_AlreadySetUp_KeepsTheStore() {
		Boot("FreeVersion", "AndroidVersion", "AssassinGame");
		IStoreController store = Store;
		// Switching the title after setup checks that a second BeginStart keeps the first store
		// and does not add the new title's pack.
		Get<MenuMainLoop>().Safari2Game = true;
		Get<OurStoreKitEventListener>().BeginStart();
		Assert.Same(store, Store);
		Assert.Null(Store.products.WithID("safari2.chest.100.sungas"));
	}

	[Fact]
	public void BuySungas_Paid_AddsThePacksSungasAndKeepsThem() {
		Boot("FreeVersion", "AndroidVersion", "AssassinGame");
		UnityPurchasing.nextPurchasePaid = true;
		// In this build, item 3 is expected to be the 100 Sungas pack.
		Get<OurStoreKitEventListener>().PurchaseItem(3);
		Assert.Equal(100, Get<MenuMainLoop>().Sungas);
		Assert.Contains("Thanks for buying 100 Sungas.", Output.ToString());
		// Restart keeps PlayerPrefs, so the 100 Sungas seen after the fresh boot must have been
		// saved.
		Restart();
		Boot("FreeVersion", "AndroidVersion", "AssassinGame");
		Assert.Equal(100, Get<MenuMainLoop>().Sungas);
	}

	[Fact]
	public void BuySungas_Unpaid_ShowsPurchaseFailed() {
		Boot("FreeVersion", "AndroidVersion", "AssassinGame");
		// nextPurchasePaid is left false, so this purchase fails and no Sungas are added.
		Get<OurStoreKitEventListener>().PurchaseItem(2);
		Assert.Contains("Popup: Purchase Failed", Output.ToString());
		Assert.Equal(0, Get<MenuMainLoop>().Sungas);
	}

	[Fact]
	public void BuySungas_FreeSafari2OnGooglePlay_SellsItsOwnPacks() {
		Boot("FreeVersion", "AndroidVersion", "Safari2Game");
		UnityPurchasing.nextPurchasePaid = true;
		// Item 5 of this title's own packs is expected to give 1000 Sungas.
		Get<OurStoreKitEventListener>().PurchaseItem(5);
		Assert.Equal(1000, Get<MenuMainLoop>().Sungas);
	}

	[Fact]
	public void BuySungas_NotInTheCatalogueOrNoStore_DoesNothing() {
		Boot("FreeVersion", "AndroidVersion", "AssassinGame");
		UnityPurchasing.nextPurchasePaid = true;
		// This id is not in the catalogue; the second boot is an unlocked build, which has no
		// store.
		Get<OurStoreKitEventListener>().BuyIAP("bag.5.sungas");
		Restart();
		Boot("AllUnlockedVersion", "AndroidVersion", "AssassinGame");
		UnityPurchasing.nextPurchasePaid = true;
		Get<OurStoreKitEventListener>().PurchaseItem(3);
		Assert.Equal(0, Get<MenuMainLoop>().Sungas);
		Assert.DoesNotContain("Popup", Output.ToString());
		// The flag is still true, which shows that no purchase reached the store and used it up.
		Assert.True(UnityPurchasing.nextPurchasePaid);
	}

	[Fact]
	public void GoldenTicket_Paid_UnlocksEverythingFromTheNextStart() {
		Boot("FreeVersion", "AndroidVersion", "AssassinGame");
		UnityPurchasing.nextPurchasePaid = true;
		Get<OurStoreKitEventListener>().PurchaseGoldenTicket();
		Assert.Contains("Popup: Purchase Successful | Everthing is now Unlocked", Output.ToString());
		Restart();
		Boot("FreeVersion", "AndroidVersion", "AssassinGame");
		// After the restart the saved ticket turns the build into the unlocked edition, so store
		// setup is skipped.
		Assert.True(Get<MenuMainLoop>().AllUnlockedVersion);
		Assert.Null(Store);
	}

	[Theory]
	[InlineData("AndroidVersion AmazonVersion AmazonTVVersion ZombieFortress")]
	[InlineData("AndroidVersion AmazonVersion AmazonTVVersion ZombieDinoGame")]
	[InlineData("AndroidVersion AmazonVersion AmazonTVVersion ZombieIceAgeGame")]
	[InlineData("AndroidVersion AmazonVersion AmazonTVVersion ZombieSafariGame")]
	[InlineData("AndroidVersion AmazonVersion AmazonTVVersion ZombieTrophyGame")]
	[InlineData("MacVersion FreeVersion ZombieFortress")]
	[InlineData("MacVersion ZombieDinoGame")]
	[InlineData("MacVersion FreeVersion ZombieIceAgeGame")]
	[InlineData("MacVersion ZombieSafariGame")]
	[InlineData("MacVersion FreeVersion ZombieTrophyGame")]
	public void GoldenTicket_ZombieFireTVAndMacBuilds_BuyTheirOwnTicket(string flags) {
		Build(flags.Split(' '));
		// The product arrays get their own prefixed ids, so a ticket bought from any array still
		// has to finish with the unlock notice.
		OwnIds();
		Program.Boot();
		UnityPurchasing.nextPurchasePaid = true;
		Get<OurStoreKitEventListener>().PurchaseGoldenTicket();
		Assert.Contains("Everthing is now Unlocked", Output.ToString());
	}

	[Theory]
	[InlineData("IPhonePlayer", true)]
	[InlineData("OSXPlayer", true)]
	[InlineData("tvOS", true)]
	[InlineData("Android", false)]
	[InlineData("IPhonePlayer AllUnlockedVersion", false)]
	public void RestorePurchases_AsksTheStoreOnlyOnApplePlatforms(string args, bool asked) {
		// These rows pass a platform name rather than edition flags; the unlocked row is not asked
		// even on iPhone.
		Boot(args.Split(' '));
		Get<OurStoreKitEventListener>().RestorePurchases();
		Assert.Equal(asked, Output.ToString().Contains("Store: restoring purchases"));
	}
}
