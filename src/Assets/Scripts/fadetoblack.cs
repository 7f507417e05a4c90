/*
 * Fades a GUIText or GUITexture alpha between 0 and 0.5 after a start delay, using the same timer
 * scheme as FadeController. Update counts down initialDelay, then calls fade each frame. fade
 * reads and writes alpha only through ElementColor, so either GUI element type works.
 */
using UnityEngine;

[System.Serializable]
public class fadetoblack : MonoBehaviour {
    private float timeLeft = 0.5f;
    public bool fadein = false;
    public float fadeDuration = 0.5f;
    public float initialDelay = 5;

    public void Awake() {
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

    /// <summary>
    /// Anything that is not a GUIText is cast to GUITexture, and that cast throws if guiElement is
    /// some other type.
    /// </summary>
    private Color ElementColor {
        get {
            GUIText text = guiElement as GUIText;
            return text != null ? text.color : ((GUITexture)guiElement).color;
        }
        set {
            GUIText text = guiElement as GUIText;
            if (text != null) {
                text.color = value;
            } else {
                ((GUITexture)guiElement).color = value;
            }
        }
    }

    public void fade(bool direction) {
        float ratio;
        Color color;
        if (direction) {
            if (ElementColor.a < 0.5f) {
                timeLeft -= Time.deltaTime;
                ratio = timeLeft / fadeDuration;
                // Color is a struct, so it is copied, changed and written back through the setter.
                color = ElementColor;
                color.a = 0.5f - ratio / 2;
                ElementColor = color;
            } else {
                timeLeft = fadeDuration;
            }
        } else if (ElementColor.a > 0) {
            timeLeft -= Time.deltaTime;
            ratio = timeLeft / fadeDuration;
            color = ElementColor;
            // Alpha falls with timeLeft: with fadeDuration 2, after 0.5 s ratio is 0.75 and alpha
            // 0.375.
            color.a = ratio / 2;
            ElementColor = color;
        } else {
            // Reset so the next fade starts again from the full duration.
            timeLeft = fadeDuration;
        }
    }
}
