/*
 * Fires the object along its facing and destroys it when it touches any trigger not tagged Player.
 */
using UnityEngine;

public class BulletMove : MonoBehaviour
{
   public float speed = 20f;
   public Rigidbody2D rb;

   void Start()
    {
        rb.velocity = transform.up * speed;
    }

    void OnTriggerEnter2D(Collider2D hitInfo) 
    {
        if (hitInfo.tag != "Player")
        {
        Destroy(gameObject);
        }
    }
        
}
