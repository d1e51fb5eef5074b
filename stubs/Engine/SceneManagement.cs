// Stand-in for the Unity engine's scene manager (UnityEngine.SceneManagement). Scenes hold
// nothing here: loading one adds its name to the loaded scenes.
using System.Collections.Generic;

namespace UnityEngine.SceneManagement {
	public enum LoadSceneMode { Single, Additive }

	public struct Scene {
		public string name { get; internal set; }
	}

	public static class SceneManager {
		internal static List<string> loaded = new List<string>();

		public static int sceneCount {
			get { return loaded.Count; }
		}

		public static Scene GetSceneAt(int index) {
			return new Scene { name = loaded[index] };
		}

		public static void LoadScene(string sceneName, LoadSceneMode mode) {
			loaded.Add(sceneName);
		}

		// The operation is done on the next frame.
		public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode) {
			loaded.Add(sceneName);
			return new AsyncOperation();
		}
	}
}
