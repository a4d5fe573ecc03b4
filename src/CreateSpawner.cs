/*
 * Starting after one spawnTime delay and repeating every spawnTime seconds, places a new Enemy
 * copy at a random offset around the player.
 */
using UnityEngine;

public class CreateSpawner : MonoBehaviour
{
    public GameObject Enemy;
    Vector3 spawnPosition;
    public float spawnTime = 10f;

    public GameObject player; 
   void Start()
    {
        InvokeRepeating ("Spawn", spawnTime, spawnTime);
    }
   
   void Spawn()
    {
        // Integer Random.Range excludes its max, so each axis offset is 5 to 16 or -17 to -6
        // units, which keeps spawns off the player.
        float posX = player.transform.position.x + (Random.Range(0, 2) == 0 ? Random.Range(5, 17) : Random.Range(-17, -5));
        float posY = player.transform.position.y + (Random.Range(0, 2) == 0 ? Random.Range(5, 17) : Random.Range(-17, -5));
        Instantiate(Enemy, new Vector3(posX, posY, 0), Quaternion.identity);
    }
}
