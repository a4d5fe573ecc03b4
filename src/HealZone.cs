/*
 * Destroys any Zone-tagged object that physically collides with this one.
 */
using UnityEngine;

public class HealZone : MonoBehaviour
{
   void OnCollisionEnter2D(Collision2D targetObj)
    {
        if (targetObj.gameObject.tag == "Zone")
        {
            Destroy(targetObj.gameObject);
        } 
    }
}
