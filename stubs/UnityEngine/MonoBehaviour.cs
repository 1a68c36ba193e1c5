// Stand-in for the Unity engine: the base of the game's scripts.
using System.Collections;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;
        internal bool started;

        public static void print(object message)
        {
            Debug.Log(message);
        }

        public void StartCoroutine(IEnumerator routine)
        {
            Player.StartCoroutine(this, routine);
        }
    }
}
