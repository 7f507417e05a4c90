/*
 * Each frame shows the shared score's plusscore in this object's GUIText.
 */
using UnityEngine;

[System.Serializable]
public class PumpkinCount : MonoBehaviour {
    public int jacko = 0;

    public void Update() {
        jacko = ((score)GameObject.Find("/AGameMaster").GetComponent(typeof(score))).plusscore;
        guiText.text = jacko.ToString();
    }
}
