// Stand-in for the Unity engine: the base of every engine object.
namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public virtual string name { get; set; }

        // False for null and for destroyed objects, as in Unity.
        public static implicit operator bool(Object o)
        {
            return o is not null && !o.destroyed;
        }

        // Takes effect at the end of the frame.
        public static void Destroy(Object o)
        {
            Player.destroyQueue.Add(o);
        }
    }
}
