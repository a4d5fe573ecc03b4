/*
 * Moves this object straight toward the Player-tagged object each frame until it is within
 * distance of it.
 */
using UnityEngine;

public class EmeyFollow : MonoBehaviour
{
    public float speed;
    public float distance;
 private Transform target;

    void Start()
    {
        target = GameObject.FindGameObjectWithTag("Player").GetComponent<Transform>();
    }

    void Update()
    {
        if(Vector2.Distance(transform.position, target.position) > distance)
        {
            // MoveTowards caps each step at speed * deltaTime, so movement is frame-rate
            // independent and never overshoots.
            transform.position = Vector2.MoveTowards(transform.position, target.position, speed * Time.deltaTime);
        }
    }
}
