// Stand-in for the Chartboost ad SDK (ChartboostSDK): not the SDK and no ads. It keeps the app's
// session, readies a rewarded video at a location when asked to cache one, and plays it through
// to the end, unless a test's own call sets closeNextVideoEarly.
using System;
using System.Collections.Generic;

namespace ChartboostSDK {
	public enum CBLocation { MainMenu, GameOver }

	public enum CBClickError { Internal }

	public enum CBImpressionError { NoAdFound }

	public static class Chartboost {
		public static event Action<bool> didInitialize;
		public static event Action<CBLocation, CBClickError> didFailToRecordClick;
		public static event Action<CBLocation, CBImpressionError> didFailToLoadRewardedVideo;
		public static event Action<CBLocation> didDismissRewardedVideo;
		public static event Action<CBLocation> didCloseRewardedVideo;
		public static event Action<CBLocation> didClickRewardedVideo;
		public static event Action<CBLocation> didCacheRewardedVideo;
		public static event Action<CBLocation, int> didCompleteRewardedVideo;
		public static event Action didPauseClickForConfirmation;
		public static event Action<CBLocation> willDisplayVideo;

		// Set by a test's own call only: the next video is closed before its end.
		public static bool closeNextVideoEarly;

		static bool initialized;
		static bool autoCache;
		static HashSet<CBLocation> ready = new HashSet<CBLocation>();

		public static void setAutoCacheAds(bool autoCacheAds) {
			autoCache = autoCacheAds;
		}

		public static void setShouldPauseClickForConfirmation(bool shouldPause) {
		}

		// Starts the app's session: videos cached before it are gone.
		public static void CreateWithAppId(string id, string signature) {
			initialized = !string.IsNullOrEmpty(id) && !string.IsNullOrEmpty(signature);
			ready.Clear();
			didInitialize?.Invoke(initialized);
		}

		// Only an app with credentials gets videos.
		public static void cacheRewardedVideo(CBLocation location) {
			if (initialized) {
				ready.Add(location);
				didCacheRewardedVideo?.Invoke(location);
			}
		}

		public static bool hasRewardedVideo(CBLocation location) {
			return ready.Contains(location);
		}

		// A ready video plays and is used up; with none ready, it fails to load.
		public static void showRewardedVideo(CBLocation location) {
			if (!ready.Remove(location)) {
				didFailToLoadRewardedVideo?.Invoke(location, CBImpressionError.NoAdFound);
				return;
			}
			willDisplayVideo?.Invoke(location);
			if (closeNextVideoEarly) {
				closeNextVideoEarly = false;
				didDismissRewardedVideo?.Invoke(location);
			} else {
				didCompleteRewardedVideo?.Invoke(location, 1);
			}
			didCloseRewardedVideo?.Invoke(location);
			if (autoCache) {
				cacheRewardedVideo(location);
			}
		}
	}
}
