using UnityEngine;

[System.Serializable]
public class LogoJumpin : MonoBehaviour {
    public GameObject blackScreen;
    public GameObject splash;
    public GameObject logoBlack;
    public GameObject IntroText;

    public CompilerGenerated.Start___generator3 Start() {
        return new CompilerGenerated.Start___generator3(this);
    }
}
