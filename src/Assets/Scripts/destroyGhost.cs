/*
 * Clicking removes this ghost and plays the audio on the PumpJCount object.
 */
using UnityEngine;

[System.Serializable]
public class destroyGhost : MonoBehaviour {
    public void OnMouseDown() {
        Destroy(gameObject);
        // Destroy takes effect at the end of the frame, so transform is still usable here.
        transform.Find("/PumpJCount").audio.Play();
    }
}
