/*
 * Makes a ghost drift with small random pushes and turns, and stops it colliding with target.
 */
using UnityEngine;

[System.Serializable]
public class ghostscript : MonoBehaviour {
    public int ghostmove = 1;
    public int gtime = 1;
    public int forceHigh = 2;
    public int forceLow = -2;
    public int spinHigh = 2;
    public int spinLow = -2;
    public Transform target;

    public void Update() {
        // gtime runs from 1 to 10 and then back to 1, so the pushes happen every ninth frame.
        gtime++;
        if (gtime == 10) {
            // Forces use world axes and are drawn between forceHigh and forceLow.
            rigidbody.AddForce(Vector3.up * Random.Range(forceHigh, forceLow));
            rigidbody.AddForce(Vector3.forward * Random.Range(forceHigh, forceLow));
            rigidbody.AddForce(Vector3.right * Random.Range(forceHigh, forceLow));
            transform.Rotate(Random.Range(spinHigh, spinLow), Random.Range(spinHigh, spinLow), Random.Range(spinHigh, spinLow));
            gtime = 1;
        }
    }

    public void Main() {
        Physics.IgnoreCollision(target.collider, collider);
    }
}
