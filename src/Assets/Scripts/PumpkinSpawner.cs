/*
 * Spawns one of two pumpkin prefabs at this spawner's position on a repeating timer, counting each
 * spawn in the shared score's minusscore.
 */
using UnityEngine;

[System.Serializable]
public class PumpkinSpawner : MonoBehaviour {
    public Transform newObject1;
    public Transform newObject2;

    public void InstantiatePumpkin() {
        GameObject master = GameObject.Find("/AGameMaster");
        score gameScore = (score)master.GetComponent(typeof(score));
        // No spawns once 20 are counted; roll is 0 to 6, so each call spawns with a chance of 2 in
        // 7.
        if (gameScore.minusscore < 20) {
            int roll = Random.Range(0, 7);
            if (roll == 1) {
                Instantiate(newObject1, transform.position, transform.rotation);
                gameScore.minusscore = gameScore.minusscore + 1;
            }
            if (roll == 2) {
                Instantiate(newObject2, transform.position, transform.rotation);
                gameScore.minusscore = gameScore.minusscore + 1;
            }
        }
    }

    public void Main() {
        // The first call comes after 1 s, then one every 3 s.
        InvokeRepeating("InstantiatePumpkin", 1f, 3f);
    }
}
