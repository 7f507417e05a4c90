/*
 * Rotates target while the mouse is on this control: buttons 1 and 3 tilt about x and buttons 2
 * and 4 turn about y, each pair in opposite senses.
 */
using UnityEngine;

[System.Serializable]
public class arrowRotTargUp : MonoBehaviour {
    public Transform target;
    public int button = 1;

    public void OnMouseOver() {
        // Hover runs every frame, so these small steps add up to a speed tied to frame rate.
        if (button == 1) {
            target.transform.Rotate(-0.1f, 0f, 0f);
        }
        if (button == 2) {
            target.transform.Rotate(0f, 0.2f, 0f);
        }
        if (button == 3) {
            target.transform.Rotate(0.1f, 0f, 0f);
        }
        if (button == 4) {
            target.transform.Rotate(0f, -0.2f, 0f);
        }
    }

    public void OnMouseDown() {
        // A click adds one larger step: 10 degrees of tilt or 15 degrees of turn.
        if (button == 1) {
            target.transform.Rotate(-10f, 0f, 0f);
        }
        if (button == 2) {
            target.transform.Rotate(0f, 15f, 0f);
        }
        if (button == 3) {
            target.transform.Rotate(10f, 0f, 0f);
        }
        if (button == 4) {
            target.transform.Rotate(0f, -15f, 0f);
        }
    }
}
