// Stand-in for the Unity engine, which does not run here: the game code names the namespace and uses nothing from it.
namespace UnityEngine {
}
