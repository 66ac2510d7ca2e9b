/*
 * Stops a falling coin in a slot trigger whose lower slot is missing or already filled, freezes it
 * there and reports its place.
 */
using UnityEngine;

public class Collide : MonoBehaviour {

    public GameObject lower;
    public bool enter;

    void OnTriggerEnter(Collider other)
    {
        if(lower == null || lower.GetComponent<Collide>().enter)
        {
            other.gameObject.transform.position = this.gameObject.transform.position;

            Rigidbody otherRigidbody = (Rigidbody)other.gameObject.GetComponent("Rigidbody");
            otherRigidbody.useGravity = false;
            otherRigidbody.velocity = Vector3.zero;

            enter = true;

            other.gameObject.GetComponent<Coin>().Placed();
            print("Hier");
        }
        // This runs after Placed, so a coin stopping in the third slot it enters reports row 2.
        other.gameObject.GetComponent<Coin>().row += 1;
    }

}
