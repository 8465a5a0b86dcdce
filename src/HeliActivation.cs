/*
 * Wakes an AI helicopter once the player comes within ActivationDistance by enabling its flight,
 * hit and AI components. The activated flag stops this from repeating, and nothing here disables
 * the components again if the player moves away.
 */
using UnityEngine;

public class HeliActivation : MonoBehaviour {
    public GameObject target;
    public float ActivationDistance;
    bool activated;

    void Start() {
        target = GameObject.FindGameObjectWithTag("Player");
    }

    void LateUpdate() {
        if (target != null) {
            float distance = Vector3.Distance(transform.position, target.transform.position);
            if (distance < ActivationDistance && !activated) {
                gameObject.GetComponent<FlightSystem>().enabled = true;
                gameObject.GetComponent<FlightOnHit>().enabled = true;
                gameObject.GetComponent<AIController>().enabled = true;
                activated = true;
            }
        }
    }
}
