// Stand-in for the Rewired input package, which the scripts name only in using lines. Another
// assembly sees a namespace only through a type in it, so each holds one.
namespace Rewired {
	internal class Placeholder {
	}
}

namespace Rewired.Integration.UnityUI {
	internal class Placeholder {
	}
}
