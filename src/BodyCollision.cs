/*
 * Lowers the linked Health by its default step when a collision's relative speed is strictly above
 * the threshold. A hit at exactly 1 with the default threshold does no damage. Every collision is
 * logged.
 */
using UnityEngine;

public class BodyCollision : MonoBehaviour
{

    
    public Health _health;
    public float _CollisionForceThreshould = 1f;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    public void OnCollisionEnter(Collision collision)
    {
        Vector3 force=collision.relativeVelocity;
        if (force.magnitude>_CollisionForceThreshould)
        {
            _health.DecreaseHealth();
        }
        Debug.Log("HitCollision: "+"Relitive velocity"+force.magnitude+ "Collider Name "+collision.collider.name+" Our Collider:");
    }
}
