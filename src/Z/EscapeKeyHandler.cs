/*
 * On the frame Escape is pressed, enables every object in one list, then disables every object in
 * the other. An object listed in both ends up inactive.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Z
{
    public class EscapeKeyHandler : MonoBehaviour
    {
        public GameObject[] _ObjectsToEnable;
        public GameObject[] _ObjectsToDisable;

        private void Update()
        {
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                foreach (var item in _ObjectsToEnable)
                {
                    item.SetActive(true);
                }
                foreach (var item in _ObjectsToDisable)
                {
                    item.SetActive(false);
                }
            }
        }
      
    }

}
