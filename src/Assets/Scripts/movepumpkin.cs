/*
 * Jitters the object by a random local offset each frame until it is clicked; Main freezes its
 * rigidbody rotation.
 */
using UnityEngine;

[System.Serializable]
public class movepumpkin : MonoBehaviour {
    public float moveMin = -0.1f;
    public float moveMax = 0.1f;
    public int moveGP = 1;

    public void OnMouseDown() {
        moveGP = 0;
    }

    public void Update() {
        if (moveGP == 1) {
            // Steps are per frame, not scaled by deltaTime, with each axis drawn between moveMin
            // and moveMax.
            transform.Translate(Random.Range(moveMin, moveMax), Random.Range(moveMin, moveMax), Random.Range(moveMin, moveMax));
        }
    }

    public void Main() {
        rigidbody.freezeRotation = true;
    }
}
