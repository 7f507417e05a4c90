/*
 * Holds the black screen, splash, logo and intro text objects for an intro sequence that Start
 * runs as a coroutine.
 */
using UnityEngine;

[System.Serializable]
public class LogoJumpin : MonoBehaviour {
    public GameObject blackScreen;
    public GameObject splash;
    public GameObject logoBlack;
    public GameObject IntroText;

    public System.Collections.IEnumerator Start() {
        return new CompilerGenerated.Start___generator3(this).GetEnumerator();
    }
}
