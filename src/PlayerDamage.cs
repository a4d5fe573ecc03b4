/*
 * Loses damage health per trigger contact not tagged Player and destroys itself at zero or below,
 * after five hits by default.
 */
using UnityEngine;

public class PlayerDamage : MonoBehaviour
{
   public float health = 50;
   public float damage = 10;

   private void OnTriggerEnter2D(Collider2D hitInfo) 
    {
        if (hitInfo.tag != "Player")
        {
        health = health - damage;
            if (health <= 0)
            { 
            Destroy(gameObject);
            }
        }
    }
        
}
