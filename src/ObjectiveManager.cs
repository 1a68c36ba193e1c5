using UnityEngine;

public class ObjectiveManager : MonoBehaviour
{
}
