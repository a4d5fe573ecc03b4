using UnityEngine;

public class HealZone1 : MonoBehaviour
{
    /// <summary>
    /// Same rule as HealZone: removes colliding objects tagged "Zone".
    /// </summary>
    void onCollisionEnter(Collision targetObj)
    {
        if (targetObj.gameObject.tag == "Zone")
        {
            Destroy(targetObj.gameObject);
        } 
    }
}
