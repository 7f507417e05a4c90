/*
 * Fades this object's material alpha between 0 and 0.5 after a start delay. Update counts
 * initialDelay down, then calls fade each frame with the fadein flag. fade moves timeLeft toward
 * zero and derives alpha from timeLeft/fadeDuration, resetting timeLeft once the alpha limit is
 * reached.
 */
using UnityEngine;

[System.Serializable]
public class FadeController : MonoBehaviour {
    private float timeLeft = 0.5f;
    public bool fadein = false;
    public float fadeDuration = 0.5f;
    public float initialDelay = 5;

    public void Awake() {
        // Start the countdown at the full duration, so a fadeDuration changed in the Inspector
        // takes effect before the first fade.
        timeLeft = fadeDuration;
    }

    public void Update() {
        if (initialDelay > 0) {
            initialDelay -= Time.deltaTime;
        } else if (fadein) {
            fade(true);
            transform.localScale = new Vector3(1f, 1f, 0f);
        } else {
            fade(false);
        }
    }

    public void fade(bool direction) {
        float ratio;
        Color color;
        if (direction) {
            if (renderer.material.color.a < 0.5f) {
                timeLeft -= Time.deltaTime;
                ratio = timeLeft / fadeDuration;
                color = renderer.material.color;
                // Alpha rises as timeLeft falls: with fadeDuration 0.5, after 0.25 s ratio is 0.5
                // and alpha 0.25, reaching 0.5 as timeLeft nears zero.
                color.a = 0.5f - ratio / 2;
                renderer.material.color = color;
            } else {
                timeLeft = fadeDuration;
            }
        } else if (renderer.material.color.a > 0) {
            timeLeft -= Time.deltaTime;
            ratio = timeLeft / fadeDuration;
            color = renderer.material.color;
            color.a = ratio / 2;
            renderer.material.color = color;
        } else {
            timeLeft = fadeDuration;
        }
    }
}
