/*
 * Timed coroutine bodies for several Unity scripts. Each is a generator that captures its owning
 * component and hands out an enumerator whose MoveNext is a state machine over the inherited
 * _state field. When the enumerator runs as a Unity coroutine, each MoveNext executes the code up
 * to the next Yield. That call records the state to resume in and the value Unity waits on: a
 * WaitForSeconds, or null for one frame. Parking in a state that falls to the default case and
 * returning false ends the sequence. The scoring and menu routines share data by reading and
 * writing the score component on the root object /AGameMaster.
 */
using System;
using System.Collections;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;

namespace CompilerGenerated
{
    /// <summary>
    /// Holds only the owning score component; the wait-and-reset sequence itself lives in the
    /// enumerator below.
    /// </summary>
    [Serializable]
    [Boo.Lang.EnumeratorItemType(typeof(WaitForSeconds))]
    public sealed class Start___generator1 : AbstractGenerator
    {
        protected score self;

        public Start___generator1(score self_)
        {
            self = self_;
        }

        /// <summary>
        /// Every call builds a fresh enumerator starting at state 0, so enumerating the generator
        /// twice runs two independent copies of the sequence.
        /// </summary>
        public override IEnumerator GetEnumerator()
        {
            return new Start___generator1_Enumerator(self);
        }
    }

    [Serializable]
    internal class Start___generator1_Enumerator : AbstractGeneratorEnumerator, IEnumerator
    {
        protected score self;

        public Start___generator1_Enumerator(score self_)
        {
            self = self_;
        }

        public override bool MoveNext()
        {
            switch (_state)
            {
                // First resume: sets the starting totals (minusscore 2, the other three 0), then
                // keeps the component's object alive across LoadLevel so these totals survive the
                // scene change.
                case 0:
                    self.finalscore = 0;
                    self.plusscore = 0;
                    self.minusscore = 2;
                    self.bonus = 0;
                    UnityEngine.Object.DontDestroyOnLoad(self);
                    // State 1 plus a 190-second wait: Unity calls MoveNext again roughly 190
                    // seconds later, landing in case 1.
                    return Yield(1, new WaitForSeconds(190f));
                case 1:
                    // After loading PlayAgain the enumerator parks in state 2, which falls to
                    // default, so any later MoveNext also returns false.
                    UnityEngine.Application.LoadLevel("PlayAgain");
                    Yield(2, null);
                    return false;
                default:
                    return false;
            }
        }
    }

    [Serializable]
    [Boo.Lang.EnumeratorItemType(typeof(WaitForSeconds))]
    public sealed class OnCollisionEnter___generator2 : AbstractGenerator
    {
        /// <summary>
        /// Typed as object, so every member read from the collision below goes through
        /// RuntimeServices by property name at run time.
        /// </summary>
        protected object hitObject;

        protected GhostPumpkin self;

        public OnCollisionEnter___generator2(object collision, GhostPumpkin self_)
        {
            hitObject = collision;
            self = self_;
        }

        public override IEnumerator GetEnumerator()
        {
            return new OnCollisionEnter___generator2_Enumerator(hitObject, self);
        }
    }

    [Serializable]
    internal class OnCollisionEnter___generator2_Enumerator : AbstractGeneratorEnumerator, IEnumerator
    {
        /// <summary>
        /// All four GameObject fields are found with the same /AGameMaster path, so each score
        /// update below acts on one shared score component.
        /// </summary>
        protected GameObject addGhostpoint;

        protected GameObject losepoint;

        protected GameObject addpoint;

        protected GameObject subGhostpoint;

        protected object hitObject;

        protected GhostPumpkin self;

        public OnCollisionEnter___generator2_Enumerator(object collision, GhostPumpkin self_)
        {
            hitObject = collision;
            self = self_;
        }

        public override bool MoveNext()
        {
            switch (_state)
            {
                case 0:
                    addGhostpoint = UnityEngine.GameObject.Find("/AGameMaster");
                    losepoint = UnityEngine.GameObject.Find("/AGameMaster");
                    // rotateGP works as a two-value flag: 1 means an orb can claim the pumpkin, 0
                    // means it is claimed. A hit from an orb(Clone) copy while it is 1 plays the
                    // PumpGCount sound at full volume, moves plusscore up 2 and minusscore down 1
                    // (from the starting 0 and 2 to 2 and 1), clears the flag, emits 100 particles
                    // and broadcasts ColorChange.
                    if (self.rotateGP == 1 && RuntimeServices.EqualityOperator(RuntimeServices.GetProperty(RuntimeServices.GetProperty(hitObject, "transform"), "name"), "orb(Clone)"))
                    {
                        self.transform.Find("/PumpGCount").audio.volume = 1f;
                        self.transform.Find("/PumpGCount").audio.Play();
                        addpoint = UnityEngine.GameObject.Find("/AGameMaster");
                        // The addition is resolved at run time on whatever value the plusscore
                        // property returns, since the component is reached through late-bound
                        // property access.
                        RuntimeServices.SetProperty(addpoint.GetComponent(typeof (score)), "plusscore", RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.GetProperty(addpoint.GetComponent(typeof (score)), "plusscore"), 2));
                        subGhostpoint = UnityEngine.GameObject.Find("/AGameMaster");
                        RuntimeServices.SetProperty(subGhostpoint.GetComponent(typeof (score)), "minusscore", RuntimeServices.InvokeBinaryOperator("op_Subtraction", RuntimeServices.GetProperty(subGhostpoint.GetComponent(typeof (score)), "minusscore"), 1));
                        self.rotateGP = 0;
                        self.transform.Find("ghostpumpkinParticles").particleEmitter.Emit(100);
                        self.BroadcastMessage("ColorChange");
                    }

                    // Tested after the orb branch, so a flag cleared just above is already 0 here;
                    // an orb name matches none of the ghost or ground names, so nothing below runs
                    // twice for one hit.
                    if (self.rotateGP == 0)
                    {
                        // Any of the six ghost names undoes a claim. It broadcasts ChangeBack and
                        // sets the flag back to 1. One point moves from plusscore to minusscore
                        // (for example 2 and 1 become 1 and 2). Physics moves the body again, and
                        // the PumpJCount sound plays.
                        if (Equals(RuntimeServices.GetProperty(RuntimeServices.GetProperty(hitObject, "transform"), "name"), "Newghost1") || Equals(RuntimeServices.GetProperty(RuntimeServices.GetProperty(hitObject, "transform"), "name"), "Newghost2") || Equals(RuntimeServices.GetProperty(RuntimeServices.GetProperty(hitObject, "transform"), "name"), "Newghost3") || Equals(RuntimeServices.GetProperty(RuntimeServices.GetProperty(hitObject, "transform"), "name"), "Newghost4") || Equals(RuntimeServices.GetProperty(RuntimeServices.GetProperty(hitObject, "transform"), "name"), "Newghost5") || Equals(RuntimeServices.GetProperty(RuntimeServices.GetProperty(hitObject, "transform"), "name"), "Newghost6"))
                        {
                            UnityEngine.MonoBehaviour.print("G1Hit a pumpkin!");
                            self.BroadcastMessage("ChangeBack");
                            self.rotateGP = 1;
                            RuntimeServices.SetProperty(losepoint.GetComponent(typeof (score)), "plusscore", RuntimeServices.InvokeBinaryOperator("op_Subtraction", RuntimeServices.GetProperty(losepoint.GetComponent(typeof (score)), "plusscore"), 1));
                            RuntimeServices.SetProperty(addGhostpoint.GetComponent(typeof (score)), "minusscore", RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.GetProperty(addGhostpoint.GetComponent(typeof (score)), "minusscore"), 1));
                            self.rigidbody.isKinematic = false;
                            self.transform.Find("/PumpJCount").audio.Play();
                        }
                        else if (Equals(RuntimeServices.GetProperty(RuntimeServices.GetProperty(hitObject, "transform"), "name"), "ground"))
                        {
                            self.transform.Find("/ground").audio.Play();
                            if (self.rotateGP == 0)
                            {
                                return Yield(1, new WaitForSeconds(2f));
                            }
                        }
                    }

                    // Paths that neither matched nor waited end here in the terminal state 2.
                    Yield(2, null);
                    return false;
                case 1:
                    // Runs 2 seconds after a ground hit and freezes the rigidbody unconditionally.
                    // This happens even if a later ghost collision has meanwhile set isKinematic
                    // false and the flag back to 1.
                    self.rigidbody.isKinematic = true;
                    Yield(2, null);
                    return false;
                default:
                    return false;
            }
        }
    }

    [Serializable]
    [Boo.Lang.EnumeratorItemType(typeof(WaitForSeconds))]
    public sealed class Start___generator3 : AbstractGenerator
    {
        /// <summary>
        /// Holds the LogoJumpin component whose transform, audio and referenced objects the
        /// timeline drives.
        /// </summary>
        protected LogoJumpin self;

        public Start___generator3(LogoJumpin self_)
        {
            self = self_;
        }

        public override IEnumerator GetEnumerator()
        {
            return new Start___generator3_Enumerator(self);
        }
    }

    [Serializable]
    internal class Start___generator3_Enumerator : AbstractGeneratorEnumerator, IEnumerator
    {
        protected LogoJumpin self;

        public Start___generator3_Enumerator(LogoJumpin self_)
        {
            self = self_;
        }

        public override bool MoveNext()
        {
            switch (_state)
            {
                // Fixed timeline of about 19.5 seconds (3.5 + 4 + 6 + 2 + 4). The logo is placed,
                // its sound plays twice, and it jumps to a second position. Then logoBlack and
                // blackScreen fade in, the black screen is released, and the logo, splash and
                // IntroText are restored.
                case 0:
                    self.transform.localPosition = new Vector3(-80.7f, -0.1f, -2.2f);
                    return Yield(1, new WaitForSeconds(3.5f));
                case 1:
                    self.audio.Play();
                    return Yield(2, new WaitForSeconds(4f));
                case 2:
                    self.audio.Play();
                    self.transform.localPosition = new Vector3(-8.7f, -0.1f, -2.2f);
                    return Yield(3, new WaitForSeconds(6f));
                case 3:
                    // The component is looked up by type-name string and fadein is set by name;
                    // GetComponent with a string returns null when no such component is attached.
                    RuntimeServices.SetProperty(self.logoBlack.GetComponent("FadeController"), "fadein", true);
                    return Yield(4, new WaitForSeconds(2f));
                case 4:
                    RuntimeServices.SetProperty(self.blackScreen.GetComponent("fadetoblack"), "fadein", true);
                    return Yield(5, new WaitForSeconds(4f));
                case 5:
                    // Clearing fadein on the same fadetoblack component that case 4 set, after it
                    // has had 4 seconds to act.
                    RuntimeServices.SetProperty(self.blackScreen.GetComponent("fadetoblack"), "fadein", false);
                    self.transform.localPosition = new Vector3(-80.7f, -0.1f, -2.2f);
                    // Restores splash to unit scale and IntroText to the same fixed scale that
                    // loadscene1's mouse handler also applies.
                    self.splash.transform.localScale = new Vector3(1f, 1f, 1f);
                    self.IntroText.transform.localScale = new Vector3(0.17f, 0.34f, 1f);
                    Yield(6, null);
                    return false;
                default:
                    return false;
            }
        }
    }

    [Serializable]
    [Boo.Lang.EnumeratorItemType(typeof(WaitForSeconds))]
    public sealed class Start___generator4 : AbstractGenerator
    {
        protected loadscene1 self;

        public Start___generator4(loadscene1 self_)
        {
            self = self_;
        }

        public override IEnumerator GetEnumerator()
        {
            return new Start___generator4_Enumerator(self);
        }
    }

    [Serializable]
    internal class Start___generator4_Enumerator : AbstractGeneratorEnumerator, IEnumerator
    {
        protected loadscene1 self;

        public Start___generator4_Enumerator(loadscene1 self_)
        {
            self = self_;
        }

        public override bool MoveNext()
        {
            switch (_state)
            {
                case 0:
                    // loadS stays false for the first 20 seconds and true afterwards; the scene
                    // loads on its own 60 seconds after Start (20 + 40) if nothing loads it first.
                    self.loadS = false;
                    return Yield(1, new WaitForSeconds(20f));
                case 1:
                    self.loadS = true;
                    return Yield(2, new WaitForSeconds(40f));
                case 2:
                    UnityEngine.Application.LoadLevel("Scene1");
                    Yield(3, null);
                    return false;
                default:
                    return false;
            }
        }
    }

    [Serializable]
    [Boo.Lang.EnumeratorItemType(typeof(WaitForSeconds))]
    public sealed class OnMouseDown___generator5 : AbstractGenerator
    {
        protected loadscene1 self;

        public OnMouseDown___generator5(loadscene1 self_)
        {
            self = self_;
        }

        public override IEnumerator GetEnumerator()
        {
            return new OnMouseDown___generator5_Enumerator(self);
        }
    }

    [Serializable]
    internal class OnMouseDown___generator5_Enumerator : AbstractGeneratorEnumerator, IEnumerator
    {
        protected loadscene1 self;

        public OnMouseDown___generator5_Enumerator(loadscene1 self_)
        {
            self = self_;
        }

        public override bool MoveNext()
        {
            switch (_state)
            {
                case 0:
                    // While loadS is false, a click does not load. Instead it moves the logo to a
                    // fixed position, fades the black screen in for 2 seconds, then case 1
                    // restores the splash and text and releases the fade.
                    if (!self.loadS)
                    {
                        self.logo.transform.localPosition = new Vector3(-80.7f, -0.1f, -2.2f);
                        RuntimeServices.SetProperty(self.blackScreen.GetComponent("fadetoblack"), "fadein", true);
                        return Yield(1, new WaitForSeconds(2f));
                    }

                    // Leaving the switch with loadS already true goes straight to the load below
                    // on the same frame.
                    break;
                case 1:
                    // Resumed 2 seconds after a click that arrived while loadS was false.
                    self.splash.transform.localScale = new Vector3(1f, 1f, 1f);
                    self.IntroText.transform.localScale = new Vector3(0.17f, 0.34f, 1f);
                    RuntimeServices.SetProperty(self.blackScreen.GetComponent("fadetoblack"), "fadein", false);
                    break;
                default:
                    return false;
            }

            // Reached from case 0 when loadS was already true, or from case 1 after the 2-second
            // fade. loadS is read again here, so Start's 20-second timer or OnMouseUp may have set
            // it during the wait, and the scene then loads at once.
            if (self.loadS)
            {
                UnityEngine.MonoBehaviour.print("MouseDown");
                UnityEngine.Application.LoadLevel("Scene1");
            }

            // Terminal state 2 in every path, since nothing here loops.
            Yield(2, null);
            return false;
        }
    }

    [Serializable]
    [Boo.Lang.EnumeratorItemType(typeof(WaitForSeconds))]
    public sealed class OnMouseUp___generator6 : AbstractGenerator
    {
        protected loadscene1 self;

        public OnMouseUp___generator6(loadscene1 self_)
        {
            self = self_;
        }

        public override IEnumerator GetEnumerator()
        {
            return new OnMouseUp___generator6_Enumerator(self);
        }
    }

    [Serializable]
    internal class OnMouseUp___generator6_Enumerator : AbstractGeneratorEnumerator, IEnumerator
    {
        protected loadscene1 self;

        public OnMouseUp___generator6_Enumerator(loadscene1 self_)
        {
            self = self_;
        }

        public override bool MoveNext()
        {
            switch (_state)
            {
                case 0:
                    // Two seconds after the mouse is released, loadS is set. Any later click then
                    // loads Scene1 instead of replaying the fade, even before Start's 20-second
                    // mark.
                    return Yield(1, new WaitForSeconds(2f));
                case 1:
                    self.loadS = true;
                    Yield(2, null);
                    return false;
                default:
                    return false;
            }
        }
    }

    [Serializable]
    [Boo.Lang.EnumeratorItemType(typeof(WaitForSeconds))]
    public sealed class OnMouseDown___generator7 : AbstractGenerator
    {
        protected owlScript self;

        public OnMouseDown___generator7(owlScript self_)
        {
            self = self_;
        }

        public override IEnumerator GetEnumerator()
        {
            return new OnMouseDown___generator7_Enumerator(self);
        }
    }

    [Serializable]
    internal class OnMouseDown___generator7_Enumerator : AbstractGeneratorEnumerator, IEnumerator
    {
        /// <summary>
        /// Loop counters and copied colors are fields rather than locals so they persist across the
        /// yield between the two passes.
        /// </summary>
        protected int showIndex;

        protected GameObject[] showGhosts;

        protected int showCount;

        protected int hideIndex;

        protected GameObject[] hideGhosts;

        protected int hideCount;

        protected UnityEngine.Color showColor;

        protected UnityEngine.Color hideColor;

        protected owlScript self;

        public OnMouseDown___generator7_Enumerator(owlScript self_)
        {
            self = self_;
        }

        public override bool MoveNext()
        {
            switch (_state)
            {
                case 0:
                    // Only while clickOK is 1 does a click raise every object tagged ghost to
                    // alpha 0.4, then lower them to alpha 0.05 ten seconds later; otherwise the
                    // routine ends at once.
                    if (self.clickOK == 1)
                    {
                        showGhosts = UnityEngine.GameObject.FindGameObjectsWithTag("ghost");
                        showIndex = 0;
                        showCount = showGhosts.Length;
                        while (showIndex < showCount)
                        {
                            // Color is a struct: it is copied out, its alpha changed, and written
                            // back, because changing the copy alone would not affect the material.
                            showColor = showGhosts[showIndex].renderer.material.color;
                            showColor.a = 0.4f;
                            showGhosts[showIndex].renderer.material.color = showColor;
                            showIndex = checked(showIndex + 1);
                        }

                        UnityEngine.MonoBehaviour.print("Clicked Owl");
                        return Yield(1, new WaitForSeconds(10f));
                    }

                    Yield(2, null);
                    return false;
                case 1:
                    // Ghosts are searched for again after the wait, so objects tagged ghost that
                    // were created or destroyed during the 10 seconds are handled as they now
                    // exist.
                    hideGhosts = UnityEngine.GameObject.FindGameObjectsWithTag("ghost");
                    hideIndex = 0;
                    hideCount = hideGhosts.Length;
                    while (hideIndex < hideCount)
                    {
                        hideColor = hideGhosts[hideIndex].renderer.material.color;
                        hideColor.a = 0.05f;
                        hideGhosts[hideIndex].renderer.material.color = hideColor;
                        hideIndex = checked(hideIndex + 1);
                    }

                    Yield(2, null);
                    return false;
                default:
                    return false;
            }
        }
    }

    [Serializable]
    [Boo.Lang.EnumeratorItemType(typeof(object))]
    public sealed class OnMouseDown___generator8 : AbstractGenerator
    {
        protected quitPlay self;

        public OnMouseDown___generator8(quitPlay self_)
        {
            self = self_;
        }

        public override IEnumerator GetEnumerator()
        {
            return new OnMouseDown___generator8_Enumerator(self);
        }
    }

    [Serializable]
    internal class OnMouseDown___generator8_Enumerator : AbstractGeneratorEnumerator, IEnumerator
    {
        /// <summary>
        /// Each position field is a Vector3 copy that is edited and assigned back, since
        /// transform.position returns a struct value.
        /// </summary>
        protected GameObject GMdest;

        protected Vector3 position1;

        protected Vector3 position2;

        protected Vector3 position3;

        protected Vector3 position4;

        protected Vector3 position5;

        protected Vector3 position6;

        protected quitPlay self;

        public OnMouseDown___generator8_Enumerator(quitPlay self_)
        {
            self = self_;
        }

        public override bool MoveNext()
        {
            switch (_state)
            {
                case 0:
                    // j selects what a click does. 0 quits. 1 either slides the six RDInfo objects
                    // to x 0.5 or opens a web page, depending on web. 2 resets the game. 4 opens a
                    // web page and quits one frame later. Other values end the routine.
                    if (self.j == 1)
                    {
                        if (!self.web)
                        {
                            // Only the x coordinate changes; each object keeps its y and z, so all
                            // six line up on x 0.5.
                            position1 = self.RDInfo1.transform.position;
                            position1.x = 0.5f;
                            self.RDInfo1.transform.position = position1;
                            position2 = self.RDInfo2.transform.position;
                            position2.x = 0.5f;
                            self.RDInfo2.transform.position = position2;
                            position3 = self.RDInfo3.transform.position;
                            position3.x = 0.5f;
                            self.RDInfo3.transform.position = position3;
                            position4 = self.RDInfo4.transform.position;
                            position4.x = 0.5f;
                            self.RDInfo4.transform.position = position4;
                            position5 = self.RDInfo5.transform.position;
                            position5.x = 0.5f;
                            self.RDInfo5.transform.position = position5;
                            position6 = self.RDInfo6.transform.position;
                            position6.x = 0.5f;
                            self.RDInfo6.transform.position = position6;
                        }

                        if (self.web)
                        {
                            UnityEngine.Application.OpenURL("http://www.studio.example/");
                        }
                    }

                    if (self.j == 4)
                    {
                        UnityEngine.Application.OpenURL("http://www.studio.example/");
                        // One frame passes before case 1 quits, giving the page request a frame to
                        // go out first.
                        return Yield(1, null);
                    }

                    break;
                case 1:
                    // After quitting, control reaches the j checks below; with j still 4 none
                    // match and the routine ends in state 3.
                    UnityEngine.Application.Quit();
                    break;
                case 2:
                    // Resumed one frame after the game master was destroyed, so the scene loads
                    // after Unity has carried out the end-of-frame Destroy.
                    UnityEngine.Application.LoadLevel("scene1");
                    Yield(3, null);
                    return false;
                default:
                    return false;
            }

            if (self.j == 0)
            {
                UnityEngine.Application.Quit();
            }

            if (self.j == 2)
            {
                // Destroying /AGameMaster discards the score totals that its score component keeps
                // alive across scene loads, so the next load starts fresh.
                GMdest = UnityEngine.GameObject.Find("/AGameMaster");
                UnityEngine.Object.Destroy(GMdest);
                return Yield(2, null);
            }

            Yield(3, null);
            return false;
        }
    }

    [Serializable]
    [Boo.Lang.EnumeratorItemType(typeof(WaitForSeconds))]
    public sealed class Start___generator9 : AbstractGenerator
    {
        protected StarSpawner self;

        public Start___generator9(StarSpawner self_)
        {
            self = self_;
        }

        public override IEnumerator GetEnumerator()
        {
            return new Start___generator9_Enumerator(self);
        }
    }

    [Serializable]
    internal class Start___generator9_Enumerator : AbstractGeneratorEnumerator, IEnumerator
    {
        protected StarSpawner self;

        public Start___generator9_Enumerator(StarSpawner self_)
        {
            self = self_;
        }

        public override bool MoveNext()
        {
            switch (_state)
            {
                case 0:
                    // Only a component with box cleared plays its sound after 2.5 seconds and
                    // destroys its own object 12.5 seconds later, 15 seconds after Start; with box
                    // set the routine ends immediately.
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
}
