/*
 * Menu text that turns yellow under the mouse and white when the mouse leaves. OnMouseDown runs as
 * a coroutine, alongside the web, j and RDInfo public fields.
 */
using UnityEngine;

[System.Serializable]
public class quitPlay : MonoBehaviour {
    public bool web = false;
    public int j = 0;
    public GameObject RDInfo1;
    public GameObject RDInfo2;
    public GameObject RDInfo3;
    public GameObject RDInfo4;
    public GameObject RDInfo5;
    public GameObject RDInfo6;

    public System.Collections.IEnumerator OnMouseDown() {
        return new CompilerGenerated.OnMouseDown___generator8(this).GetEnumerator();
    }

    public void OnMouseOver() {
        guiText.material.color = Color.yellow;
    }

    public void OnMouseExit() {
        guiText.material.color = Color.white;
    }
}
