// Stand-in for the Unity engine: an object's place in the hierarchy.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Keeps only parent and child lists, with no position for SetParent to preserve.
    /// </summary>
    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();

        public Transform parent { get; private set; }

        public int childCount
        {
            get { return children.Count; }
        }

        // Counts inactive children too.
        public Transform GetChild(int index)
        {
            return children[index];
        }

        public void SetParent(Transform newParent)
        {
            bool was = gameObject.activeInHierarchy;
            parent?.children.Remove(this);
            parent = newParent;
            newParent?.children.Add(this);
            if (was != gameObject.activeInHierarchy)
            {
                Player.Activate(gameObject, !was);
            }
        }
    }
}
