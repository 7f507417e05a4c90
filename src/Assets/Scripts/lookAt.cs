/*
 * Turns this object each frame to face target.
 */
using UnityEngine;

[System.Serializable]
public class lookAt : MonoBehaviour {
    public Transform target;

    public void Update() {
        transform.LookAt(target);
    }
}
