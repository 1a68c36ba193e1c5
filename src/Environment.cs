using System;
using UnityEngine;

/// <summary>
/// Drives the main light, sky dome and render fog from one of four states, and broadcasts every
/// change through a static event.
/// </summary>
public class Environment : MonoBehaviour
{
    //Enumeration for all the Environment States that we possible have

    public enum EnvironmentStates
    {
        sunny,
        night,
        sunnyFoggy,
        nightFoggy
    }
    
    
    //Created a variable for current state
    public static EnvironmentStates CurrentEnvironment = EnvironmentStates.sunnyFoggy ;

    public GameObject mainLight;
    public GameObject skydome;
    
    //Event to subsceibe if anything need to chnage accoring to the environment
    public static event Action<EnvironmentStates> EnvoirnmentStateChangeEvent;

    // Start is called before the first frame update
    void Start()
    {
        // Start always applies sunnyFoggy, so CurrentEnvironment and subscribers get a state on
        // the first frame whatever level is saved.
        ChangeEnvironment(EnvironmentStates.sunnyFoggy);
    }

   
    /// <summary>
    /// used to decide the enviroment for each level
    /// </summary>
    public void SetEnvoinmentAccordingToLevel() {

        // Reads the level key with no default, which gives 0 when unset and so falls to default.
        // Levels 11 to 20 leave the environment as it was, and any other number outside 1 to 10
        // gets sunnyFoggy.
        switch(PlayerPrefs.GetInt(GameConstants.keyForLevel))
        {
            case 1: ChangeEnvironment(EnvironmentStates.sunnyFoggy);
                break;
            case 2: ChangeEnvironment(EnvironmentStates.sunnyFoggy);
                break;
            case 3: ChangeEnvironment(EnvironmentStates.sunnyFoggy);
                break;
            case 4: ChangeEnvironment(EnvironmentStates.sunnyFoggy);
                break;
            case 5: ChangeEnvironment(EnvironmentStates.nightFoggy);
                break;
            case 6: ChangeEnvironment(EnvironmentStates.nightFoggy);
                break;
            case 7: ChangeEnvironment(EnvironmentStates.sunnyFoggy);
                break;
            case 8: ChangeEnvironment(EnvironmentStates.sunnyFoggy);
                break;
            case 9: ChangeEnvironment(EnvironmentStates.nightFoggy);
                break;
            case 10: ChangeEnvironment(EnvironmentStates.nightFoggy);
                break;
            case 11:
                break;
            case 12:
                break;
            case 13:
                break;
            case 14:
                break;
            case 15:
                break;
            case 16:
                break;
            case 17:
                break;
            case 18:
                break;
            case 19:
                break;
            case 20:
                break;
            default: ChangeEnvironment(EnvironmentStates.sunnyFoggy);
                break;
        }
    }
    /// <summary>
    /// Used to change the Environment as per request.
    /// </summary>
    /// <param name="env_state"></param>
    public void ChangeEnvironment(EnvironmentStates env_state)
    {

        // Day or night must run before fog, because both switch fog off. Calling them the other
        // way round would leave the foggy states without fog.
        switch (env_state)
        {
            case EnvironmentStates.night: Night();
                break;
            case EnvironmentStates.nightFoggy: Night(); FogyyEnvironment();
                break;
            case EnvironmentStates.sunny: day();
                break;
            case EnvironmentStates.sunnyFoggy : day(); FogyyEnvironment();
                break;
            default: 
                break;
        }
        //Setting the new Environment

        CurrentEnvironment = env_state;

        // Invoking an event with no subscribers would throw. It fires after CurrentEnvironment is
        // set, so handlers that read it see the new state.
        if(EnvoirnmentStateChangeEvent !=null)
        {
            EnvoirnmentStateChangeEvent.Invoke(CurrentEnvironment);
        }
    }
    
    
    /// <summary>
    /// Used to activate fog in the Environment
    /// </summary>
    private void FogyyEnvironment()
    {
        RenderSettings.fog = true;
    }
    /// <summary>
    /// Used to activate Night-Time in the Environment
    /// </summary>
    private void Night()
    {
        // Night hides both the light and the sky dome. Fog comes back only through
        // FogyyEnvironment.
        mainLight.SetActive(false);
        skydome.SetActive(false);
        RenderSettings.fog = false;
    }
    /// <summary>
    /// Used to activate day-Time in the Environment
    /// </summary>
    private void day()
    {
        mainLight.SetActive(true);
        skydome.SetActive(true);
        RenderSettings.fog = false;
    }


}
