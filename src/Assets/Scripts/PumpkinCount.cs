using UnityEngine;

[System.Serializable]
public class PumpkinCount : MonoBehaviour {
    public int jacko = 0;

    public void Update() {
        guiText.text = jacko.ToString();
    }
}
