// Stand-in for the Unity engine (UnityEngine): the settings, components and helpers that the
// game's scripts call, kept in memory. Not the engine.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public enum ThreadPriority { Low, BelowNormal, Normal, High }

	public enum RuntimePlatform { LinuxPlayer, WindowsPlayer, OSXPlayer, IPhonePlayer, Android, tvOS }

	public enum DeviceType { Unknown, Handheld, Console, Desktop }

	public enum CursorLockMode { None, Locked, Confined }

	// The host sets platform, as the device would.
	public static class Application {
		public static ThreadPriority backgroundLoadingPriority = ThreadPriority.BelowNormal;
		public static int targetFrameRate = -1;
		public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
	}

	// The host sets deviceType, as the device would.
	public static class SystemInfo {
		public static DeviceType deviceType = DeviceType.Desktop;
	}

	public static class SleepTimeout {
		public const int NeverSleep = -1;
	}

	public static class Screen {
		public static int sleepTimeout;
		public static bool autorotateToPortrait;
		public static bool autorotateToPortraitUpsideDown;
		public static bool autorotateToLandscapeLeft;
		public static bool autorotateToLandscapeRight;
		public static bool fullScreen;
	}

	public static class Cursor {
		public static bool visible = true;
		public static CursorLockMode lockState;
	}

	public static class Time {
		// Game time grows by this fixed step each frame.
		public static float deltaTime {
			get { return 1f / 32; }
		}

		public static float time { get; internal set; }
	}

	public static class Debug {
		public static void Log(object message) {
			Console.WriteLine(message);
		}
	}

	// Kept in memory for the life of the process, as on the device between starts.
	public static class PlayerPrefs {
		static Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key) {
			return ints.TryGetValue(key, out int value) ? value : 0;
		}

		public static void SetInt(string key, int value) {
			ints[key] = value;
		}

		public static void DeleteAll() {
			ints.Clear();
		}
	}

	public static class AudioListener {
		public static bool pause;
	}

	public class AudioSource : Component {
		public float volume = 1;

		public bool isPlaying { get; private set; }

		public void Play() {
			isPlaying = true;
		}

		public void Stop() {
			isPlaying = false;
		}
	}

	public class CanvasGroup : Component {
		public float alpha = 1;
		public bool interactable = true;
	}

	public class Renderer : Component {
		public int lightmapIndex = -1;
		public Vector4 lightmapScaleOffset = new Vector4(1, 1, 0, 0);
	}

	public struct Vector4 {
		public float x, y, z, w;

		public Vector4(float x, float y, float z, float w) {
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}
	}

	public class Material : Object {
	}

	public class WaitForSeconds {
		internal float seconds;

		public WaitForSeconds(float seconds) {
			this.seconds = seconds;
		}
	}

	// Done on the frame after it was asked for.
	public class AsyncOperation {
		internal int doneAt = Host.frameCount + 1;

		public bool isDone {
			get { return Host.frameCount >= doneAt; }
		}
	}

	[AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
	public class HeaderAttribute : Attribute {
		public HeaderAttribute(string header) {
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class HideInInspectorAttribute : Attribute {
	}
}
