// Stand-in for the Unity engine (UnityEngine.dll): placeholder until the engine stand-in is written.
namespace UnityEngine
{
}
