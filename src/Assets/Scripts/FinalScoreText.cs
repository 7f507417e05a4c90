/*
 * Reads finalscore once from the score component on the AGameMaster object and shows it in this
 * object's GUIText.
 */
using UnityEngine;

[System.Serializable]
public class FinalScoreText : MonoBehaviour {
    public int printscore = 0;

    public void Start() {
        GameObject master = GameObject.Find("/AGameMaster");
        printscore = ((score)master.GetComponent("score")).finalscore;
        guiText.text = "Your Score: \n" + printscore.ToString() + " \n points.";
    }
}
