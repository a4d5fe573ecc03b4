/*
 * Copies the player's position onto this object every frame.
 */
using UnityEngine;

public class PlayerLink : MonoBehaviour
{
    public GameObject player;

    void Start()
    {

    }


    void Update()
    {
        
        transform.position = player.transform.position;
    }
}
