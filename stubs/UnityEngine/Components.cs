// A plain stand-in for the Unity engine, not Unity: the components that the scripts use. It draws
// nothing and detects no collisions; sound and particles are reported on standard output.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine {
    public class Material : Object {
        public Color color;

        internal Material Copy() {
            return (Material)MemberwiseClone();
        }
    }

    public class Renderer : Component {
        private Material shared, own;

        // Like Unity, the renderer's own copy of the material assigned to it.
        public Material material {
            get {
                if (own == null) {
                    own = shared != null ? shared.Copy() : new Material();
                }
                return own;
            }
            set {
                shared = value;
                own = null;
            }
        }
    }

    public class Rigidbody : Component {
        public Vector3 velocity;
        public bool useGravity = true;
        public bool isKinematic, freezeRotation;
        private Vector3 force;

        public void AddForce(Vector3 force) {
            this.force = this.force + force;
        }

        public void AddForce(float x, float y, float z) {
            AddForce(new Vector3(x, y, z));
        }

        // One fixed step for a body of mass 1.
        internal void Step() {
            if (!isKinematic) {
                // Unlike Unity, no drag or collision changes the velocity here, and freezeRotation
                // is never read, as nothing spins.
                velocity = velocity + (useGravity ? force + Physics.gravity : force) * Time.deltaTime;
                transform.position = transform.position + velocity * Time.deltaTime;
            }
            force = new Vector3();
        }
    }

    public class Collider : Component {
        public bool isTrigger;
    }

    public class Collision {
        public readonly GameObject gameObject;

        internal Collision(GameObject other) {
            gameObject = other;
        }

        public Transform transform {
            get { return gameObject.transform; }
        }
    }

    public static class Physics {
        public static Vector3 gravity = new Vector3(0f, -9.81f, 0f);
        internal static readonly HashSet<Tuple<Collider, Collider>> ignored = new HashSet<Tuple<Collider, Collider>>();

        public static void IgnoreCollision(Collider collider1, Collider collider2) {
            ignored.Add(Tuple.Create(collider1, collider2));
            ignored.Add(Tuple.Create(collider2, collider1));
        }
    }

    public class AudioSource : Component {
        public float volume = 1f;

        public void Play() {
            Console.WriteLine("audio " + name + " " + volume.ToString(CultureInfo.InvariantCulture));
        }
    }

    public class ParticleEmitter : Component {
        public void Emit(int count) {
            Console.WriteLine("emit " + name + " " + count);
        }
    }

    public class GUIElement : Component {
    }

    public class GUIText : GUIElement {
        public string text = "";
        public Material material = new Material();

        public Color color {
            get { return material.color; }
            set { material.color = value; }
        }
    }

    public class GUITexture : GUIElement {
        public Color color;
    }
}
