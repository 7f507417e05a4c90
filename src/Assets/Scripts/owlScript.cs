/*
 * Runs a repeating owl cycle counted in physics steps. At step 700 it plays its sound and sets
 * clickOK, then turns the head 35 × 5 = 175 degrees. At 1000 it clears clickOK and turns the head
 * back, and it restarts at 1040. OnMouseDown runs as a coroutine.
 */
using UnityEngine;

[System.Serializable]
public class owlScript : MonoBehaviour {
    public Material ghostmat1;
    public Material ghostmat2;
    public int clickOK = 0;
    public int headTurn = 1;

    public System.Collections.IEnumerator OnMouseDown() {
        return new CompilerGenerated.OnMouseDown___generator7(this).GetEnumerator();
    }

    public void FixedUpdate() {
        headTurn++;
        if (headTurn == 700) {
            audio.Play();
            clickOK = 1;
        }
        if (headTurn > 700 && headTurn < 736) {
            transform.Find("head").Rotate(0f, 5f, 0f);
        }
        if (headTurn == 1000) {
            clickOK = 0;
        }
        if (headTurn > 1000 && headTurn < 1036) {
            transform.Find("head").Rotate(0f, -5f, 0f);
        }
        if (headTurn == 1040) {
            headTurn = 1;
        }
    }
}
