// Stand-in for the Unity engine: what OnCollisionEnter receives.
namespace UnityEngine
{
    public class Collision
    {
        public Vector3 relativeVelocity;
        public Collider collider;
    }
}
