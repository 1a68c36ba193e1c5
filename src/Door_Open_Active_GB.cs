using UnityEngine;

/// <summary>
/// A door that the player can only open while AbleToDo is set.
/// </summary>
public class Door_Open_Active_GB : MonoBehaviour
{
    public bool AbleToDo;
}
