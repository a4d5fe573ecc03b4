/*
 * On each Fire1 press, clones this object's own Rigidbody2D as a projectile, sends it along the
 * local up axis at force units per second, and removes bullet-tagged copies after destroyTime
 * seconds.
 */
using UnityEngine;

public class Destroy_Object_Over_Time : MonoBehaviour {
 
  private Rigidbody2D projectile;
  public int force = 10;
  public int destroyTime = 2;
 
  void Start () {
    projectile = GetComponent<Rigidbody2D> ();
  }
 
  void Update () {
    if (Input.GetButtonDown("Fire1"))
    {
      // This clones the whole object; the copy loses this script.
      Rigidbody2D newProjectile = Instantiate (projectile, transform.position, transform.rotation);
      newProjectile.velocity = transform.TransformDirection (Vector3.up * force);
      // Removing the script from the copy stops it from reacting to Fire1 and cloning itself
      // again.
      Destroy (newProjectile.GetComponent<Destroy_Object_Over_Time> ());
      if (newProjectile.gameObject.tag == "bullet") {
        Destroy (newProjectile.gameObject, destroyTime);
      }
    }
  }
}
