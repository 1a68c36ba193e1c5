// Stand-in for the Unity engine: physics messages reach an object only while its collider is enabled.
namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled = true;
    }
}
