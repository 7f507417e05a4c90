/*
 * Two star behaviours, each running its timed work as a coroutine defined below. shootingstars,
 * while box is set, keeps spawning copies of its star rigidbody at random intervals near itself
 * and fires them along its forward axis. Clicking it sets orbon on the /AGameMaster score and
 * removes it. Without box, its Start plays a sound and removes the object after 15 seconds.
 * starparticles removes its object 2.5 seconds after Start.
 */
using System;
using System.Collections;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class shootingstars : MonoBehaviour
{
    public Rigidbody star;

    public bool box;

    public bool shootOn;

    public shootingstars()
    {
        // Both flags start true, so the first Update of a boxed star starts the spawning loop.
        shootOn = true;
        box = true;
    }

    public void Update()
    {
        // shootOn is cleared right after the loop starts, so one ShootStars coroutine runs;
        // setting shootOn true again would start a second one alongside it.
        if (box && shootOn)
        {
            StartCoroutine_Auto(ShootStars().GetEnumerator());
            shootOn = false;
        }

        if (!box)
        {
            // Without box, once y is at or below 8 the collider stops being a trigger and collides
            // physically; nothing here turns it back into a trigger.
            if (!(transform.position.y > 8f))
            {
                collider.isTrigger = false;
            }
        }
    }

    public CompilerGenerated.ShootStars___generator10 ShootStars()
    {
        return new CompilerGenerated.ShootStars___generator10(this);
    }

    public void OnMouseDown()
    {
        var master = UnityEngine.GameObject.Find("/AGameMaster");
        // orbon is set by name on the shared score component before this star's object is
        // destroyed.
        RuntimeServices.SetProperty(master.GetComponent(typeof(score)), "orbon", true);
        UnityEngine.Object.Destroy(gameObject);
    }

    public IEnumerator Start()
    {
        // Returning an IEnumerator from Start makes Unity run it as a coroutine; the generator's
        // enumerator supplies the waits.
        return new CompilerGenerated.Start___generator11(this).GetEnumerator();
    }

    public void Main()
    {
    }
}

[Serializable]
public class starparticles : MonoBehaviour
{
    public IEnumerator Start()
    {
        return new CompilerGenerated.Start___generator12(this).GetEnumerator();
    }

    public void Main()
    {
    }
}

namespace CompilerGenerated
{
    [Serializable]
    [Boo.Lang.EnumeratorItemType(typeof(WaitForSeconds))]
    public sealed class ShootStars___generator10 : AbstractGenerator
    {
        protected shootingstars self;

        public ShootStars___generator10(shootingstars self_)
        {
            self = self_;
        }

        public override IEnumerator GetEnumerator()
        {
            return new ShootStars___generator10_Enumerator(self);
        }
    }

    [Serializable]
    internal class ShootStars___generator10_Enumerator : AbstractGeneratorEnumerator, IEnumerator
    {
        protected int rate;

        protected int sspeed;

        protected Rigidbody starshoot;

        protected shootingstars self;

        public ShootStars___generator10_Enumerator(shootingstars self_)
        {
            self = self_;
        }

        public override bool MoveNext()
        {
            switch (_state)
            {
                // State 0 jumps to the shared tail, and state 1 returns there after each spawn, so
                // the loop never ends on its own; it stops only when the coroutine's object goes
                // away.
                case 0:
                    break;
                case 1:
                    UnityEngine.MonoBehaviour.print(rate);
                    sspeed = 5;
                    // The integer Random.Range excludes its upper bound, so each offset is a whole
                    // number from -4 to 3 along the spawner's right and up axes; e.g. -2 and 3
                    // place the star 2 units left and 3 up.
                    starshoot = (Rigidbody) UnityEngine.Object.Instantiate(self.star, self.transform.position + self.transform.right * UnityEngine.Random.Range(-4, 4) + self.transform.up * UnityEngine.Random.Range(-4, 4), UnityEngine.Random.rotation);
                    // Forward times 5 is turned from local into world space, so stars fly 5 units
                    // per second along the spawner's own forward direction.
                    starshoot.velocity = self.transform.TransformDirection(UnityEngine.Vector3.forward * sspeed);
                    break;
                default:
                    return false;
            }

            // A whole number of seconds from 5 to 14, printed on the next resume before spawning.
            rate = UnityEngine.Random.Range(5, 15);
            return Yield(1, new WaitForSeconds(rate));
        }
    }

    [Serializable]
    [Boo.Lang.EnumeratorItemType(typeof(WaitForSeconds))]
    public sealed class Start___generator11 : AbstractGenerator
    {
        protected shootingstars self;

        public Start___generator11(shootingstars self_)
        {
            self = self_;
        }

        public override IEnumerator GetEnumerator()
        {
            return new Start___generator11_Enumerator(self);
        }
    }

    [Serializable]
    internal class Start___generator11_Enumerator : AbstractGeneratorEnumerator, IEnumerator
    {
        protected shootingstars self;

        public Start___generator11_Enumerator(shootingstars self_)
        {
            self = self_;
        }

        public override bool MoveNext()
        {
            switch (_state)
            {
                case 0:
                    // Identical flow to the StarSpawner start routine: without box, sound after
                    // 2.5 seconds and self-destruction 12.5 seconds later; with box, done at once.
                    if (!self.box)
                    {
                        return Yield(1, new WaitForSeconds(2.5f));
                    }

                    Yield(3, null);
                    return false;
                case 1:
                    self.audio.Play();
                    return Yield(2, new WaitForSeconds(12.5f));
                case 2:
                    UnityEngine.Object.Destroy(self.gameObject);
                    Yield(3, null);
                    return false;
                default:
                    return false;
            }
        }
    }

    [Serializable]
    [Boo.Lang.EnumeratorItemType(typeof(WaitForSeconds))]
    public sealed class Start___generator12 : AbstractGenerator
    {
        protected starparticles self;

        public Start___generator12(starparticles self_)
        {
            self = self_;
        }

        public override IEnumerator GetEnumerator()
        {
            return new Start___generator12_Enumerator(self);
        }
    }

    [Serializable]
    internal class Start___generator12_Enumerator : AbstractGeneratorEnumerator, IEnumerator
    {
        protected starparticles self;

        public Start___generator12_Enumerator(starparticles self_)
        {
            self = self_;
        }

        public override bool MoveNext()
        {
            switch (_state)
            {
                case 0:
                    // Fixed lifetime: the object is destroyed 2.5 seconds after Start, then the
                    // routine ends.
                    return Yield(1, new WaitForSeconds(2.5f));
                case 1:
                    UnityEngine.Object.Destroy(self.gameObject);
                    Yield(2, null);
                    return false;
                default:
                    return false;
            }
        }
    }
}
