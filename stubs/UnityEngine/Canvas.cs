// Stand-in for the Unity engine: a UI canvas; higher sortingOrder draws on top.
namespace UnityEngine
{
    public class Canvas : Behaviour
    {
        public int sortingOrder;
    }
}
