// Stands in for the first-person controller of an outside kit; GamePlayManager only holds it.
using UnityEngine;

public class FPH_PlayerController : MonoBehaviour
{
}
