/*
 * Switches which Vehicle is active. Both ActivateVehicle overloads turn every listed vehicle off
 * before turning the chosen one on and recording it as current. Activating by reference adds 10
 * points to the score first, even when that vehicle is not in the list.
 */
using UnityEngine;

public class VehicalManager : MonoBehaviour
{
    public ScoreManager smgr;
    public Vehicle[] vehicals;
    public Vehicle currentVehical;
    // Start is called before the first frame update
    void Start()
    {
        DeativateAllVehicles();
      
       
    }

    // Update is called once per frame
    void Update()
    {
        
        
    }
    public void PauseCurrentVehical()
    {
        
    }
    public void resumeCurrentVehical() {
        
   
    }

    public void DeativateAllVehicles() {
        foreach (var vehical in vehicals)
        {
            vehical.VehicleActive = false;
        }
    }
    public void ActivateVehicle(int vehicleIndex)
    {
        DeativateAllVehicles();
        // The index is not range-checked.
        vehicals[vehicleIndex].VehicleActive = true;
        currentVehical = vehicals[vehicleIndex];
    }

    public void ActivateVehicle(Vehicle vhcl)
    {
        smgr.AddScore(10);
        Debug.Log("Activating Vehicle Named:"+vhcl.name);
        foreach (var vehical in vehicals)
        {
            // A vehicle not found in the list changes nothing else, and the previous one stays
            // active.
            if (vehical.Equals(vhcl))
            {
                DeativateAllVehicles();
                vhcl.VehicleActive = true;
                currentVehical = vhcl;
                break;
                
            }
        }
    }
}
