/*
 * Spawns a bulletPrefab copy at FirePoint's position and rotation on each Fire1 press.
 */
using UnityEngine;

public class weapon : MonoBehaviour

    //Gameobjects
    {
    public Transform FirePoint;
    public GameObject bulletPrefab;

    // Update is called once per frame
    void Update()
    {   
        if(Input.GetButtonDown("Fire1"))
        {
            Shoot();
        }
    }

    
    void Shoot()
        {
            // The copy inherits FirePoint's rotation, so a bullet moving along its up axis flies
            // where FirePoint faces.
            Instantiate(bulletPrefab, FirePoint.position, FirePoint.rotation);
        }
    }
