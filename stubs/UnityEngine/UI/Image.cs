// Stand-in for the Unity engine: a UI image with a fill amount.
using System;

namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        private float _fillAmount = 1;

        public float fillAmount
        {
            get { return _fillAmount; }
            set { _fillAmount = Math.Clamp(value, 0, 1); }
        }
    }
}
