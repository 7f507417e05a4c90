using UnityEngine;

[System.Serializable]
public class loadscene1 : MonoBehaviour {
    public bool loadS = false;
    public GameObject logo;
    public GameObject blackScreen;
    public GameObject splash;
    public GameObject IntroText;
}
