// Plain stand-in for Unity's profiler namespace, which player.cs imports and does not use.
namespace UnityEngine.Profiling
{
}
