// The start: does the engine's part. It builds the boot scene as its inspector would, sets the
// edition from the command line, boots, then presses the buttons read from standard input.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program {
	// The ids that InitializePurchasing itself registers for a hunter game.
	public static readonly string[] HunterIds = { "handful.10.sungas", "satchel.20.sungas", "backpack.45.sungas", "chest.100.sungas", "cart.300.sungas", "wagon.1000.sungas", "shed.3000.sungas", "golden.ticket" };

	// The store's product id arrays, set in its inspector.
	public static readonly FieldInfo[] ProductArrays = typeof(OurStoreKitEventListener).GetFields().Where(f => f.FieldType == typeof(string[])).ToArray();

	public static void Main(string[] args) {
		List<MonoBehaviour> scene = BuildScene(args);
		LoadMainLoop boot = Find<LoadMainLoop>(scene);
		MenuMainLoop menu = Find<MenuMainLoop>(scene);
		Fade fade = Find<Fade>(scene);
		Boot();
		Console.WriteLine("Scenes: " + string.Join(", ", Scenes()));
		Console.WriteLine("TVVersion " + boot.TVVersion + ", MobileVersion " + boot.MobileVersion);
		Console.WriteLine(boot.ChartboostManagerObj.activeSelf ? "Ads: AppId " + boot.ChartboostManager.AppId : "Ads: off");
		string line;
		while ((line = Console.ReadLine()) != null) {
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0) {
				continue;
			}
			if (!Press(scene, words)) {
				Console.WriteLine("No button: " + line);
				continue;
			}
			Run(5);
			Console.WriteLine("Sungas " + menu.Sungas + ", sound paused " + AudioListener.pause + ", fade alpha " + fade.fadeCanvasGroup.alpha.ToString("0.00") + ", fade canvas shown " + fade.CanvasObj.activeSelf);
		}
	}

	// The boot scene as its inspector sets it, with the flags, platform and device type named.
	public static List<MonoBehaviour> BuildScene(params string[] args) {
		List<MonoBehaviour> scene = new List<MonoBehaviour>();
		LoadMainLoop boot = Add<LoadMainLoop>(scene, new GameObject("LoadMainLoop"));
		boot.SplashesObj = new GameObject("Splashes");
		boot.SplashObj = new GameObject[] { new GameObject("Splash 1"), new GameObject("Splash 2") };
		boot.USplashScreen1 = Splash(scene, boot.SplashObj[0]);
		boot.USplashScreen2 = Splash(scene, boot.SplashObj[1]);
		boot.SplashObj[1].SetActive(false);

		GameObject menuObj = new GameObject("MenuMainLoop");
		menuObj.tag = "MenuMainLoop";
		MenuMainLoop menu = Add<MenuMainLoop>(scene, menuObj);
		menu.MusicTheme = menuObj.AddComponent<AudioSource>();
		// The menu music plays on awake.
		menu.MusicTheme.Play();
		menu.Etc = Add<Etc>(scene, new GameObject("Etc"));
		menu.MainLoop = Add<MainLoop>(scene, new GameObject("MainLoop"));
		menu.MainLoop.GameOverPanel = new GameObject("GameOverPanel");

		boot.ChartboostManagerObj = new GameObject("ChartboostManager");
		boot.ChartboostManager = Add<ChartboostManager>(scene, boot.ChartboostManagerObj);
		boot.ChartboostManager.Script = boot;
		boot.ChartboostManager.MenuMainLoop = menu;

		boot.OurStoreKitScript = Add<OurStoreKitEventListener>(scene, new GameObject("OurStoreKitEventListener"));
		boot.OurStoreKitScript.Script = menu;
		foreach (FieldInfo field in ProductArrays) {
			field.SetValue(boot.OurStoreKitScript, HunterIds.Clone());
		}
		menu.OurStoreKitScript = boot.OurStoreKitScript;

		Fade fade = Add<Fade>(scene, new GameObject("Fade"));
		fade.CanvasObj = new GameObject("FadeCanvas");
		fade.fadeCanvasGroup = fade.CanvasObj.AddComponent<CanvasGroup>();
		fade.MenuMainLoop = menu;
		GameObject panel = new GameObject("Panel");
		panel.AddComponent<CanvasGroup>();
		Add<FadeTweener>(scene, panel);

		foreach (string arg in args) {
			if (Enum.TryParse(arg, out RuntimePlatform platform)) {
				Application.platform = platform;
			} else if (Enum.TryParse(arg, out DeviceType device)) {
				SystemInfo.deviceType = device;
			}
			foreach (MonoBehaviour component in scene) {
				FieldInfo flag = component.GetType().GetField(arg);
				if (flag != null && flag.FieldType == typeof(bool)) {
					flag.SetValue(component, true);
				}
			}
		}
		return scene;
	}

	// Runs frames until LoadMainLoop's Start has finished: it caps the frame rate last.
	public static void Boot() {
		for (int frame = 0; frame < 3200 && Application.targetFrameRate != 30; frame++) {
			Host.Frame();
		}
	}

	// Runs frames for that much game time.
	public static void Run(float seconds) {
		for (float end = Time.time + seconds; Time.time < end;) {
			Host.Frame();
		}
	}

	// The loaded scenes' names, in load order.
	public static string[] Scenes() {
		return Enumerable.Range(0, SceneManager.sceneCount).Select(i => SceneManager.GetSceneAt(i).name).ToArray();
	}

	public static T Find<T>(List<MonoBehaviour> scene) where T : MonoBehaviour {
		return scene.OfType<T>().First();
	}

	// A button as the scene binds it: the component's public method, with an int when given.
	static bool Press(List<MonoBehaviour> scene, string[] words) {
		MonoBehaviour component = scene.FirstOrDefault(c => c.GetType().Name == words[0]);
		Type[] parameters = words.Length > 2 ? new Type[] { typeof(int) } : Type.EmptyTypes;
		MethodInfo method = words.Length > 1 && component != null ? component.GetType().GetMethod(words[1], parameters) : null;
		int number = 0;
		if (method == null || (words.Length > 2 && !int.TryParse(words[2], out number))) {
			return false;
		}
		method.Invoke(component, words.Length > 2 ? new object[] { number } : null);
		return true;
	}

	static T Add<T>(List<MonoBehaviour> scene, GameObject obj) where T : MonoBehaviour, new() {
		T component = obj.AddComponent<T>();
		scene.Add(component);
		return component;
	}

	static USplashScreen Splash(List<MonoBehaviour> scene, GameObject obj) {
		USplashScreen splash = Add<USplashScreen>(scene, obj);
		splash.m_SplashScreens = new USplashScreen.SplashScreen[] { new USplashScreen.SplashScreen { m_time = 2 } };
		return splash;
	}
}
