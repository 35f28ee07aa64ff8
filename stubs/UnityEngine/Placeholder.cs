// Stand-in for the Unity engine (see README). The engine's namespace; its types follow.
namespace UnityEngine
{
}
