/*
 * A fired projectile that removes itself after five seconds. On any collision it spawns a
 * short-lived explosion effect and destroys itself, and it also destroys the hit object when that
 * object is tagged "cub"; objects tagged "arms" are passed over and leave the bullet alive.
 */
using UnityEngine;

public class Bullet : MonoBehaviour {
    public GameObject miniExplosion;
    void Start() {
        Destroy(gameObject, 5);
    }

    void Update() {

    }

    void OnCollisionEnter(Collision col) {
        print("collision");
        if (col.gameObject.tag == "cub") {
            ContactPoint contact = col.contacts[0];
            GameObject mini = (GameObject)Instantiate(miniExplosion, contact.point, transform.rotation);
            Destroy(col.gameObject);
            Destroy(gameObject);
            Destroy(mini, 1f);
        } else if (col.gameObject.tag == "arms") {} else {
            ContactPoint contact = col.contacts[0];
            GameObject mini = (GameObject)Instantiate(miniExplosion, contact.point, transform.rotation);
            Destroy(gameObject);
            Destroy(mini, 1f);
        }

    }
}
