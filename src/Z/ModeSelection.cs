/*
 * Unlocks night mode once GameManager's best distance reaches the night Item's price, hiding the
 * lock image when enabled. Choosing a mode stores it on GameManager and loads scene 1. A locked
 * night choice shows the lock dialog instead.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace Z
{
    public class ModeSelection : MonoBehaviour
    {
        public Item _dayMode;
        public Item _nightMode;
        public Image _LockImage;
        public GameObject _LockDlg;
        public  Text _LockDLgText;
        public Text _MaximumDistanceText;
        /// <summary>
        /// Read once per enable, so a change in distance while the screen is open is only seen
        /// after it is enabled again.
        /// </summary>
        private float _distanceCovered;

        private void OnEnable()
        {
            _distanceCovered = GameManager.Instance.MaximumDistance;
            // A distance equal to the price counts as unlocked.
            if (_nightMode.price<=_distanceCovered)
            {
                _LockImage.gameObject.SetActive(false);
            }
            UpdateUI();
        }
        public void DayMode()
        {
            GameManager.Instance.gameMode = GameMode.day_mode;
            SceneManager.LoadScene(1);
        }
        public void NightMOde()
        {
            if (_nightMode.price<=_distanceCovered)
            {
                GameManager.Instance.gameMode = GameMode.night_mode;
                SceneManager.LoadScene(1);
            }
            else
            {
                _LockDlg.SetActive(true);
            }
            

        }
        void UpdateUI()
        {
            _MaximumDistanceText.text = _distanceCovered.ToString();
            // The dialog text is a fixed string, not derived from _nightMode.price.
            _LockDLgText.text = "1000 Meter";
        }
    }
}
