// Stand-in for Unity's standard assets (UnityStandardAssets.CrossPlatformInput), which the scripts
// name only in a using line. Another assembly sees a namespace only through a type in it.
namespace UnityStandardAssets.CrossPlatformInput {
	internal class Placeholder {
	}
}
