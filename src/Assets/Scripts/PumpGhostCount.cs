using UnityEngine;

[System.Serializable]
public class PumpGhostCount : MonoBehaviour {
    public int pumpghost = 5;

    public void Update() {
        guiText.text = pumpghost.ToString();
    }
}
