/*
 * Gives the object one of six materials at random and switches its tint between two fixed colours.
 * Start and ChangeBack set the first tint, and ColorChange sets the second.
 */
using UnityEngine;

[System.Serializable]
public class changecolor : MonoBehaviour {
    public Material texture1;
    public Material texture2;
    public Material texture3;
    public Material texture4;
    public Material texture5;
    public Material texture6;

    public void Start() {
        // pick is 1 to 6 because the maximum is excluded, so each material has an equal chance.
        int pick = Random.Range(1, 7);
        if (pick == 1) {
            renderer.material = texture1;
        }
        if (pick == 2) {
            renderer.material = texture2;
        }
        if (pick == 3) {
            renderer.material = texture3;
        }
        if (pick == 4) {
            renderer.material = texture4;
        }
        if (pick == 5) {
            renderer.material = texture5;
        }
        if (pick == 6) {
            renderer.material = texture6;
        }
        // Channels are divided by 256, so 255 gives about 0.996 rather than 1.
        renderer.material.color = new Color(153 / 256f, 255 / 256f, 0 / 256f);
    }

    /// <summary>
    /// A capture in GhostPumpkin broadcasts this message to the pumpkin and its children.
    /// </summary>
    public void ColorChange() {
        renderer.material.color = new Color(255 / 256f, 204 / 256f, 0 / 256f);
    }

    public void ChangeBack() {
        renderer.material.color = new Color(153 / 256f, 255 / 256f, 0 / 256f);
    }
}
