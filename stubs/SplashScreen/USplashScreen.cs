// Stand-in for the splash-screen component USplashScreen: not the component, only the entries that
// the boot reads, each with the seconds it is shown.
using UnityEngine;

public class USplashScreen : MonoBehaviour {
	public SplashScreen[] m_SplashScreens;

	public class SplashScreen {
		public float m_time;
	}
}
