/*
 * A drivable object switched only through its VehicleActive property. True enables the controls,
 * cameras, driver and enableOnActive objects, disables the DisableOnActive objects and sets the
 * controls' canvas sorting order to 1. False turns the controls, cameras and driver off and sets
 * the order to 0. Deactivation does not restore the objects in the two arrays.
 */
using UnityEngine;

public class Vehicle : MonoBehaviour
{
    [SerializeField]
    private bool isActive=false;
    public GameObject VehicleObject;
    public GameObject VehicleControls;
    public GameObject VehicleCameras;
    public Transform PlayerLandingPoint;
    public GameObject DriverCharacter;
    public GameObject[] enableOnActive;
    public GameObject[] DisableOnActive;

    // Start is called before the first frame update
    void Start()
    {
    }

    /// <summary>
    /// The setter runs activation or deactivation on every assignment, even when the value is
    /// unchanged. DeativateAllVehicles therefore repeats deactivation for vehicles that were
    /// already off.
    /// </summary>
    public bool VehicleActive
    {
        get { return isActive; }
     set
        {
            isActive = value;
            if (isActive)
            {
                
                activateVehicle();
            }
            else
            {
                deactivateVehicle();
            }
        }
    }
    
    private void activateVehicle()
    {
        if(VehicleControls)
        {
         VehicleControls.SetActive(true);

        }
        if (VehicleCameras)
        {
            VehicleCameras.SetActive(true);

        }
        if (DriverCharacter)
        {
            DriverCharacter.SetActive(true);
        }

        // Unlike the single references above, array entries are not null-checked, and both arrays
        // must exist.
        for (int i=0;i<enableOnActive.Length;i++)
        {
            enableOnActive[i].SetActive(true);
        }
        for (int i=0;i<DisableOnActive.Length;i++)
        {
            DisableOnActive[i].SetActive(false);
        }
      
        // GetComponentInChildren searches the controls' parent and its active descendants. This
        // needs VehicleControls assigned and a Canvas found, while deactivation checks for the
        // Canvas first.
        VehicleControls.transform.parent.GetComponentInChildren<Canvas>().sortingOrder = 1;
        isActive = true;
    }
    private void deactivateVehicle()
    {
       
        if (VehicleControls)
        {
            VehicleControls.SetActive(false);

        }
        if (VehicleCameras)
        {
            VehicleCameras.SetActive(false);

        }
        if (DriverCharacter)
        {
            DriverCharacter.SetActive(false);
        }
        if (VehicleControls.transform.parent.GetComponentInChildren<Canvas>())
        {
            VehicleControls.transform.parent.GetComponentInChildren<Canvas>().sortingOrder = 0;
        }
        


        isActive = false;

    }
}
