/*
 * Loses damage health on any trigger contact and destroys itself at zero or below; the defaults
 * allow five hits.
 */
using UnityEngine;

public class EnemyHealth : MonoBehaviour
{
   public float health = 50;
   public float damage = 10;

   private void OnTriggerEnter2D(Collider2D hitInfo) 
    {
        health = health - damage;
        if (health <= 0)
        { 
            Destroy(gameObject);
        }
    }
}
