/*
 * Sets the player's velocity from raw axis input on each physics step and turns the object to face
 * the pressed direction in 45-degree steps.
 */
using UnityEngine;
/// <summary>
/// Requiring the Rigidbody2D ensures that the GetComponent call in FixedUpdate finds one.
/// </summary>
[RequireComponent(typeof(Rigidbody2D))]
public class PlayerMovement : MonoBehaviour
{ 

    public float playerSpeed = 4f;
   void Start()
    {

    }
    void FixedUpdate()
    {
        Vector2  movement = new Vector2(Input.GetAxisRaw("Horizontal"), Input.GetAxisRaw("Vertical"));
        // Diagonal input is not normalized, so diagonal speed is about 1.41 times playerSpeed, for
        // example 5.66 with the default of 4.
        GetComponent<Rigidbody2D>().velocity = movement * playerSpeed;
        // Angles turn about Z with 0 facing up, and negative values turn clockwise, so right is
        // -90 and left is 90.
        if (Input.GetAxisRaw("Horizontal") == 1)
       {
        transform.localRotation = Quaternion.Euler(0f,0f,-90f);
    }
        if (Input.GetAxisRaw("Horizontal") == -1)
       {
        transform.localRotation = Quaternion.Euler(0f,0f, 90f);
    }
        if (Input.GetAxisRaw("Vertical") == 1)
       {
        transform.localRotation = Quaternion.Euler(0f,0f, 0f);
    }
        if (Input.GetAxisRaw("Vertical") == -1)
       {
        transform.localRotation = Quaternion.Euler(0f,0f,180f);
    }
        // The diagonal checks run after the single-axis ones and overwrite them; right plus up
        // first sets -90, then -90 again, then -45.
        if (Input.GetAxisRaw("Horizontal") == 1 && Input.GetAxisRaw("Vertical") == 1)
       {
        transform.localRotation = Quaternion.Euler(0f,0f, -45f);
    }
        if (Input.GetAxisRaw("Horizontal") == -1 && Input.GetAxisRaw("Vertical") == 1)
       {
        transform.localRotation = Quaternion.Euler(0f,0f,45f);
    }
        if (Input.GetAxisRaw("Horizontal") == 1 && Input.GetAxisRaw("Vertical") == -1)
       {
        transform.localRotation = Quaternion.Euler(0f,0f, -135f);
    }
        if (Input.GetAxisRaw("Horizontal") == -1 && Input.GetAxisRaw("Vertical") == -1)
       {
        transform.localRotation = Quaternion.Euler(0f,0f,135f);
    }
    }
}
