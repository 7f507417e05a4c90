/*
 * Each frame shows the shared score's minusscore in this object's GUIText.
 */
using UnityEngine;

[System.Serializable]
public class PumpGhostCount : MonoBehaviour {
    public int pumpghost = 5;

    public void Update() {
        pumpghost = ((score)GameObject.Find("/AGameMaster").GetComponent(typeof(score))).minusscore;
        guiText.text = pumpghost.ToString();
    }
}
