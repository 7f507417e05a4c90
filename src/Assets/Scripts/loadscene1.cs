/*
 * Holds a loadS flag and references to the logo, black screen, splash and intro text. Start,
 * OnMouseDown and OnMouseUp return enumerators, so Unity runs each one as a coroutine.
 */
using UnityEngine;

[System.Serializable]
public class loadscene1 : MonoBehaviour {
    public bool loadS = false;
    public GameObject logo;
    public GameObject blackScreen;
    public GameObject splash;
    public GameObject IntroText;

    public System.Collections.IEnumerator Start() {
        return new CompilerGenerated.Start___generator4(this).GetEnumerator();
    }

    public System.Collections.IEnumerator OnMouseDown() {
        return new CompilerGenerated.OnMouseDown___generator5(this).GetEnumerator();
    }

    public System.Collections.IEnumerator OnMouseUp() {
        return new CompilerGenerated.OnMouseUp___generator6(this).GetEnumerator();
    }
}
