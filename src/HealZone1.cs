/*
 * Removes Zone-tagged objects on a physics collision with this object.
 */
using UnityEngine;

public class HealZone1 : MonoBehaviour
{
    void OnCollisionEnter2D(Collision2D targetObj)
    {
        if (targetObj.gameObject.tag == "Zone")
        {
            Destroy(targetObj.gameObject);
        } 
    }
}
