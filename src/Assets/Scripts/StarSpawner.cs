/*
 * Either spawns stars on a frame-count schedule (box true) or acts as a clickable star (box
 * false). Clicking sets score.orbon and removes the object.
 */
using UnityEngine;

[System.Serializable]
public class StarSpawner : MonoBehaviour {
    public Rigidbody star;
    public int timer = 0;
    public bool box = true;

    public System.Collections.IEnumerator Start() {
        return new CompilerGenerated.Start___generator9(this).GetEnumerator();
    }

    public void Update() {
        if (box) {
            int launchSpeed = 5;
            timer++;
            // timer counts frames, not seconds, so this gives six stars per 7000-frame cycle, with
            // spacing that depends on frame rate.
            if (timer == 1000 || timer == 1700 || timer == 3000 || timer == 4200 || timer == 6000 || timer == 6990) {
                // The offset is -4 to 3 units along right and up, because integer Random.Range
                // excludes the maximum.
                Rigidbody spawned = (Rigidbody)Instantiate(star, transform.position + transform.right * Random.Range(-4, 4) + transform.up * Random.Range(-4, 4), Random.rotation);
                spawned.velocity = transform.TransformDirection(Vector3.forward * launchSpeed);
            }
            if (timer == 7000) {
                timer = 0;
            }
        }
        if (!box) {
            if (!(transform.position.y > 8f)) {
                // Once at or below y 8, the collider stops being a trigger.
                collider.isTrigger = false;
            }
        }
    }

    public void OnMouseDown() {
        GameObject master = GameObject.Find("/AGameMaster");
        ((score)master.GetComponent(typeof(score))).orbon = true;
        Destroy(gameObject);
    }
}
