/*
 * Checks the text the rate dialog and the purchase notices print, by booting a build, calling
 * Etc's methods and searching the captured console output.
 */
using System.Reflection;
using Xunit;

// The rate dialog and the notices.
public class NoticeTests : GameTest {
	[Fact]
	public void RateMe_ShowsTheDialogWithTheStoreLink() {
		Boot("FreeVersion", "AndroidVersion", "AssassinGame");
		Get<Etc>().DoRateMe();
		Assert.Contains("Popup: Like this game?", Output.ToString());
		// A free Android build of this title is expected to link to its store page by package id.
		Assert.Contains("store URL market://details?id=com.example.dinosaurassassinfree", Output.ToString());
	}

	[Theory]
	[InlineData("FreeVersion AmazonVersion AssassinGame", "store URL http://www.amazon.com/gp/mas/dl/android?p=com.example.dinosaurassassinfreekindle")]
	[InlineData("AllUnlockedVersion AndroidVersion IceAgeGame", "store URL market://details?id=com.example.iceagehunterunlocked")]
	[InlineData("AllUnlockedVersion AndroidVersion DinoSafariGame", "store URL market://details?id=com.example.dinosaursafariunlocked")]
	[InlineData("FreeVersion IphoneVersion AssassinGame", "Apple id ASSASSIN_FREE_ITUNES_ID")]
	[InlineData("FreeVersion IpadVersion AssassinGame", "Apple id ASSASSIN_HD_FREE_ITUNES_ID")]
	[InlineData("TVVersion AndroidVersion AssassinGame", null)]
	public void RateMe_BuildsTheLinkForEditionStoreAndTitle(string flags, string shown) {
		// The flag string is split on spaces, so that each word is passed as a separate build
		// flag.
		Boot(flags.Split(' '));
		Get<Etc>().DoRateMe();
		// A null row means the build must show no popup at all, not even one with a different
		// link.
		if (shown == null) {
			Assert.DoesNotContain("Popup", Output.ToString());
		} else {
			Assert.Contains(shown, Output.ToString());
		}
	}

	[Fact]
	public void Notices_ShowTheirPopupsAndHideThePreloader() {
		Boot("FreeVersion", "AndroidVersion", "AssassinGame");
		Etc etc = Get<Etc>();
		// The 250 is expected to appear as the Sungas count in the message text.
		etc.PurchaseSuccessful(250);
		etc.PurchaseGoldenSuccessful();
		etc.PurchaseFailed();
		etc.NothingToRestore();
		// OnPreloaderTimeOut is not public, so it is reached by reflection with Instance and
		// NonPublic flags.
		typeof(Etc).GetMethod("OnPreloaderTimeOut", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(etc, null);
		// All five notices share one output buffer, so only their presence is tested, not their
		// order.
		Assert.Contains("Purchase Successful | Thanks for buying 250 Sungas. | [Ok]", Output.ToString());
		Assert.Contains("Purchase Successful | Everthing is now Unlocked, Restart game and Enjoy!.", Output.ToString());
		Assert.Contains("Purchase Failed | Please try again.  You was not charged.", Output.ToString());
		Assert.Contains("Purchased Items | There are no more items available to restore at this time", Output.ToString());
		Assert.Contains("Preloader hidden", Output.ToString());
	}
}
