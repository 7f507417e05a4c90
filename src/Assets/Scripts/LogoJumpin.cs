using UnityEngine;

[System.Serializable]
public class LogoJumpin : MonoBehaviour {
    public GameObject blackScreen;
    public GameObject splash;
    public GameObject logoBlack;
    public GameObject IntroText;
}
