// Stand-in for the Unity engine's UI package (UnityEngine.UI), which the scripts name only in a
// using line. Another assembly sees a namespace only through a type in it, so it holds one.
namespace UnityEngine.UI {
	internal class Placeholder {
	}
}
