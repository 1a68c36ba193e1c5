/*
 * Watches the player's Health while enabled and ends the game as a failure once health is zero or
 * below. ResetHealth restores full health and unpauses through GamePlayManager.
 */
using UnityEngine;

namespace Z
{
    public class HealthManager : MonoBehaviour
    {
  
  

        public GamePlayManager _GamePlayManager;

        public Health _PlayerHealth;


        private void OnEnable()
        {
            _PlayerHealth.HealthChangeEvent += CheckPlayerHealth;
        }

        private void OnDisable()
        {
            _PlayerHealth.HealthChangeEvent -= CheckPlayerHealth;
        }
        public void CheckPlayerHealth()
        {
            Debug.Log("Player Health Decreased: " + _PlayerHealth.getHealth());
            // Runs on increases and resets too, so GameOver(Fail) is called again on any further
            // change while health stays at or below zero.
            if (_PlayerHealth.getHealth() <= 0f)
            {
                _GamePlayManager.GameOver(GameOverState.Fail);
            }
           
        }

        public void ResetHealth()
        {
            _PlayerHealth.ResetHealth();
            // Assigning the property runs ResumeGame, which sets timeScale back to 1 and restarts
            // the countdown.
            _GamePlayManager.GameIsPased = false;
           
        }
    }
}
