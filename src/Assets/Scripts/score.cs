/*
 * Shared game state on AGameMaster: plusscore, minusscore, the orb flag, and finalscore, which is
 * computed when level 2 loads.
 */
using UnityEngine;

[System.Serializable]
public class score : MonoBehaviour {
    public int finalscore = 0;
    public int plusscore = 0;
    public int minusscore = 2;
    public int bonus = 0;
    public bool orbon = false;

    public System.Collections.IEnumerator Start() {
        return new CompilerGenerated.Start___generator1(this).GetEnumerator();
    }

    public void OnLevelWasLoaded(int level) {
        if (level == 2) {
            // Example: plusscore 4 and minusscore 5 give bonus 12, then 12 − 5 = 7, and 7 × 31
            // gives a finalscore of 217.
            bonus = plusscore * 3;
            finalscore = bonus - minusscore;
            finalscore = finalscore * 31;
        }
    }
}
