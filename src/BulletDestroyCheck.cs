/*
 * Destroys its own object when no camera renders it or on any collision.
 */
using UnityEngine;

public class BulletDestroyCheck : MonoBehaviour
{
    
    void Start()
    {
        
    }


    void Update()
    {
        
    }


    void OnBecameInvisible()
    {
        Destroy(gameObject);
    }
    void OnCollisionEnter(Collision collision)
    {
        Destroy(gameObject);
    }
}
