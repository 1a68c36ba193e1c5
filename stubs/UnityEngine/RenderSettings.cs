// Stand-in for the Unity engine: scene render settings.
namespace UnityEngine
{
    public static class RenderSettings
    {
        public static bool fog;
    }
}
