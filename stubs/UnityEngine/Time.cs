// Stand-in for the Unity engine: frame time; deltaTime is the frame's length times timeScale.
namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1;

        public static float deltaTime { get; internal set; }
    }
}
