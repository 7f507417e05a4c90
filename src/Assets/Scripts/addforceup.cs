/*
 * Pushes the rigidbody upward every physics step until clicked; the click zeroes power and ends
 * the push.
 */
using UnityEngine;

[System.Serializable]
public class addforceup : MonoBehaviour {
    public float power = 3f;

    public void FixedUpdate() {
        rigidbody.AddForce(Vector3.up * power);
    }

    public void OnMouseDown() {
        power = 0f;
    }
}
