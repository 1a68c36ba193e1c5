// Stands in for the door of an outside door-and-key kit: only what LevelManager calls.
using UnityEngine;
using UnityEngine.UI;

public class DoorScript : MonoBehaviour
{
    public KeySystem keySystem = new KeySystem();
    public Text openText;

    // Shows the text on the door.
    public void SetOpenText(string text)
    {
        openText.text = text;
    }

    [System.Serializable]
    public class KeySystem
    {
        public bool isUnlock;
    }
}
