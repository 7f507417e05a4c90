using UnityEngine;

[System.Serializable]
public class loadscene1 : MonoBehaviour {
    public bool loadS = false;
    public GameObject logo;
    public GameObject blackScreen;
    public GameObject splash;
    public GameObject IntroText;

    public CompilerGenerated.Start___generator4 Start() {
        return new CompilerGenerated.Start___generator4(this);
    }

    public CompilerGenerated.OnMouseDown___generator5 OnMouseDown() {
        return new CompilerGenerated.OnMouseDown___generator5(this);
    }

    public CompilerGenerated.OnMouseUp___generator6 OnMouseUp() {
        return new CompilerGenerated.OnMouseUp___generator6(this);
    }
}
