/*
 * Drives one clickable floating pumpkin and its part of the scoring. Start randomises the clicks
 * it needs, its orbit speed and its shape, and Update orbits it while rotateGP is 1. OnMouseDown
 * counts clicks and, on capture, moves one point from minusscore to plusscore in the shared score
 * component, clears rotateGP so gravity takes over, and broadcasts ColorChange. An active orb
 * (score.orbon) makes the next click a capture and spawns the orb prefab.
 */
using UnityEngine;

[System.Serializable]
public class GhostPumpkin : MonoBehaviour {
    public int spinSign = -1;
    public int spinStep = 1;
    public int time = 1;
    public int speed = 8;
    public int clicks = 0;
    public int neededclicks = 1;
    public bool orbblast = false;
    public GameObject orb;
    public int rotateGP = 1;
    public Transform target;

    public void Start() {
        // Integer Random.Range excludes the maximum, so 1 to 6 clicks are needed and speed is -12
        // to 11; a negative speed orbits the other way.
        neededclicks = Random.Range(1, 7);
        speed = Random.Range(-12, 12);
        int shape = Random.Range(1, 6);
        if (shape == 1) {
            transform.localScale = transform.localScale + new Vector3(0.1f, -0.05f, 0.1f);
        }
        if (shape == 2) {
            transform.localScale = transform.localScale + new Vector3(-0.05f, 0.1f, -0.05f);
        }
        if (shape == 3) {
            transform.localScale = transform.localScale + new Vector3(-0.1f, -0.1f, -0.1f);
        }
        if (shape == 4) {
            transform.localScale = transform.localScale + new Vector3(0.08f, 0f, 0.08f);
        }
        if (shape == 5) {
            transform.localScale = transform.localScale + new Vector3(0f, 0.08f, 0f);
        }
    }

    public void OnMouseDown() {
        GameObject master = GameObject.Find("/AGameMaster");
        score gameScore = (score)master.GetComponent(typeof(score));
        // The shared orb flag is read on every click, so a star clicked earlier turns this click
        // into a capture.
        orbblast = gameScore.orbon;
        clicks++;
        if (rotateGP == 1) {
            transform.Find("/PumpGCount").audio.volume = 0.4f;
            transform.Find("/PumpGCount").audio.Play();
            transform.Find("ghostpumpkinParticles").particleEmitter.Emit(20);
            // Capture rule, e.g. neededclicks 3: the first two clicks only play the quiet sound
            // and small burst, and the third captures.
            if (clicks == neededclicks || clicks > 10 || orbblast) {
                transform.Find("/PumpGCount").audio.volume = 1f;
                transform.Find("/PumpGCount").audio.Play();
                gameScore.plusscore = gameScore.plusscore + 1;
                gameScore.minusscore = gameScore.minusscore - 1;
                // Zero stops further click handling here and switches Update to gravity.
                rotateGP = 0;
                transform.Find("ghostpumpkinParticles").particleEmitter.Emit(100);
                BroadcastMessage("ColorChange");
            }
            if (orbblast) {
                Instantiate(orb, transform.position, transform.rotation);
                gameScore.orbon = false;
            }
        }
    }

    public System.Collections.IEnumerator OnCollisionEnter(Collision collision) {
        return new CompilerGenerated.OnCollisionEnter___generator2(collision, this).GetEnumerator();
    }

    public void Update() {
        if (rotateGP == 1) {
            rigidbody.useGravity = false;
            rigidbody.isKinematic = false;
            transform.RotateAround(new Vector3(0f, 1f, 0.5f), new Vector3(0f, 0.2f, 0f), speed * Time.deltaTime);
            transform.LookAt(target);
        } else if (rotateGP == 0) {
            rigidbody.useGravity = true;
        }
        // Pumpkins pushed above y 11 are put back to y 10.
        if (transform.position.y > 11) {
            Vector3 position = transform.position;
            position.y = 10;
            transform.position = position;
        }
    }

    public void FixedUpdate() {
        float pushX = Random.Range(-3f, 3f);
        float pushY = Random.Range(-3f, 3f);
        // time counts physics steps: one sideways push at step 10, one vertical push at step 20,
        // then the count restarts.
        time++;
        if (time == 10) {
            rigidbody.AddForce(pushX, 0f, 0f);
        }
        if (time == 20) {
            rigidbody.AddForce(0f, pushY, 0f);
            time = 0;
        }
    }
}
