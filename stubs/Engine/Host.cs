// Stand-in for the Unity engine: the engine's own part, for the host program and the tests. Frame
// runs one frame of the scene; Quit ends the game, as closing it does.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine {
	public static class Host {
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Routine> routines = new List<Routine>();
		internal static List<Object> doomed = new List<Object>();
		internal static int frameCount;

		// New behaviours of active objects get Awake, then OnEnable, then Start; every coroutine
		// advances; destroyed objects go; game time grows by Time.deltaTime.
		public static void Frame() {
			frameCount++;
			List<MonoBehaviour> fresh = objects.Where(o => o.active).SelectMany(o => o.Behaviours()).Where(b => !b.started).ToList();
			foreach (MonoBehaviour behaviour in fresh.Where(b => b.gameObject.active)) {
				behaviour.Wake();
			}
			foreach (MonoBehaviour behaviour in fresh.Where(b => b.gameObject.active)) {
				behaviour.Enable();
			}
			foreach (MonoBehaviour behaviour in fresh.Where(b => b.gameObject.active && !b.started)) {
				behaviour.started = true;
				behaviour.Send("Start");
			}
			foreach (Routine routine in routines.ToList()) {
				if (!routine.done && routine.Ready()) {
					routine.Step();
				}
			}
			routines.RemoveAll(r => r.done);
			foreach (GameObject gone in doomed.OfType<GameObject>().ToList()) {
				gone.Behaviours().ForEach(b => b.Disable());
				gone.destroyed = true;
				objects.Remove(gone);
			}
			doomed.Clear();
			Time.time += Time.deltaTime;
		}

		// Behaviours get OnDisable, the scene and the game's settings are gone; PlayerPrefs stay,
		// as on the device.
		public static void Quit() {
			objects.SelectMany(o => o.Behaviours()).ToList().ForEach(b => b.Disable());
			objects.Clear();
			routines.Clear();
			doomed.Clear();
			SceneManager.loaded.Clear();
			frameCount = 0;
			Time.time = 0;
			Application.backgroundLoadingPriority = ThreadPriority.BelowNormal;
			Application.targetFrameRate = -1;
			Application.platform = RuntimePlatform.LinuxPlayer;
			SystemInfo.deviceType = DeviceType.Desktop;
			Screen.fullScreen = false;
			Cursor.visible = true;
			Cursor.lockState = CursorLockMode.None;
			AudioListener.pause = false;
		}

		internal class Routine {
			internal MonoBehaviour owner;
			internal bool done;
			IEnumerator body;
			object wait;
			float resumeAt;

			internal Routine(MonoBehaviour owner, IEnumerator body) {
				this.owner = owner;
				this.body = body;
			}

			// null waits a frame, WaitForSeconds that much game time, an AsyncOperation until done.
			internal bool Ready() {
				if (wait is WaitForSeconds) {
					return Time.time >= resumeAt;
				}
				if (wait is AsyncOperation operation) {
					return operation.isDone;
				}
				return true;
			}

			// Runs to the next yield.
			internal void Step() {
				if (!body.MoveNext()) {
					done = true;
					return;
				}
				wait = body.Current;
				if (wait is WaitForSeconds seconds) {
					resumeAt = Time.time + seconds.seconds;
				}
			}
		}
	}
}
