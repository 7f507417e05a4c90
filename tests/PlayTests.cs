using System.Linq;
using UnityEngine;
using Xunit;

// One test for each part of play, through the example's levels.
public class PlayTests : GameTest {
    [Fact]
    public void IntroPlaysItsTimeline() {
        Levels.Play(0);
        Assert.Equal(-80.7f, Find("logo").transform.localPosition.x, 3);
        // After 175 frames the output holds the line printed when Intro loaded and the first logo
        // sound; 200 frames later the logo sounds again at x -8.7.
        Wait(3.5f);
        Assert.Equal(new[] { "level Intro 0", "audio logo 1" }, Said());
        Wait(4f);
        Assert.Equal(new[] { "audio logo 1" }, Said());
        Assert.Equal(-8.7f, Find("logo").transform.localPosition.x, 3);
        // 5.98 then 0.02 seconds bring the total to 13.5 seconds, 675 frames, pinning the logo
        // fade-in to that exact frame.
        Wait(5.98f);
        Assert.False(Script<FadeController>("logoBlack").fadein);
        Wait(0.02f);
        Assert.True(Script<FadeController>("logoBlack").fadein);
        Wait(2f);
        Assert.True(Script<fadetoblack>("blackScreen").fadein);
        Wait(4f);
        Assert.False(Script<fadetoblack>("blackScreen").fadein);
        Assert.Equal(-80.7f, Find("logo").transform.localPosition.x, 3);
        Near(new Vector3(1f, 1f, 1f), Find("splash").transform.localScale);
        Near(new Vector3(0.17f, 0.34f, 1f), Find("IntroText").transform.localScale);
    }

    [Fact]
    public void TitleClickSkipsTheIntroThenStartsTheNight() {
        Levels.Play(0);
        Wait(1f);
        // A click one second in resets the logo and starts the black fade before any frame runs;
        // the title arms two seconds later.
        Engine.Click(Find("Title"));
        Assert.Equal(-80.7f, Find("logo").transform.localPosition.x, 3);
        Assert.True(Script<fadetoblack>("blackScreen").fadein);
        Assert.False(Script<loadscene1>("Title").loadS);
        Wait(2f);
        Assert.False(Script<fadetoblack>("blackScreen").fadein);
        Near(new Vector3(1f, 1f, 1f), Find("splash").transform.localScale);
        Assert.True(Script<loadscene1>("Title").loadS);
        // Clears the output so the second click can be matched exactly: it prints at once, and
        // Scene1 loads in the following frame.
        Said();
        Engine.Click(Find("Title"));
        Wait(0.02f);
        Assert.Equal(new[] { "MouseDown", "level Scene1 1" }, Said());
    }

    [Fact]
    public void GameMasterOutlivesScene1AndScoresTheEnd() {
        Levels.Play(1);
        score master = Score;
        Assert.Equal(2, master.minusscore);
        // 190 seconds is 9500 frames with no final score; the scores are read just before the
        // frame that brings FinalScore in.
        Wait(190f);
        Assert.Null(Find("FinalScore"));
        int plusscore = master.plusscore, minusscore = master.minusscore;
        Wait(0.02f);
        Assert.NotNull(Find("FinalScore"));
        Assert.Same(master, Score);
        Assert.Equal((plusscore * 3 - minusscore) * 31, master.finalscore);
    }

    [Fact]
    public void SpawnersAddGhostPumpkinsFromTheFirstSecond() {
        Levels.Play(1);
        // 0.98 seconds is 49 frames, one short of the first second, and minusscore is still the
        // starting 2.
        Wait(0.98f);
        Assert.Equal(2, Score.minusscore);
        Wait(60f);
        int spawned = Count("ghostpumpkin1(Clone)") + Count("ghostpumpkin2(Clone)");
        Assert.True(spawned > 0);
        Assert.Equal(2 + spawned, Score.minusscore);
    }

    [Fact]
    public void ClickingLightsAGhostPumpkin() {
        Levels.Play(1);
        GhostPumpkin pumpkin = Script<GhostPumpkin>("pumpkin1");
        Transform camera = Find("camera").transform;
        Vector3 start = pumpkin.transform.position;
        pumpkin.speed = 8;
        Wait(1f);
        // After 50 frames the pumpkin has left its start x and turned to face the camera.
        Assert.InRange(pumpkin.neededclicks, 1, 6);
        Assert.NotEqual(start.x, pumpkin.transform.position.x);
        Faces(pumpkin.transform, camera);
        Said();
        // Every click before the last prints the soft count sound and 20 particles and leaves
        // rotateGP at 1.
        for (int i = 1; i < pumpkin.neededclicks; i++) {
            Engine.Click(pumpkin.gameObject);
            Assert.Equal(new[] { "audio PumpGCount 0.4", "emit ghostpumpkinParticles 20" }, Said());
        }
        Assert.Equal(1, pumpkin.rotateGP);
        // The last click adds the full sound and 100 particles, sets rotateGP to 0, moves a point
        // from minusscore to plusscore and sets green to 204/256.
        Engine.Click(pumpkin.gameObject);
        Assert.Equal(new[] { "audio PumpGCount 0.4", "emit ghostpumpkinParticles 20", "audio PumpGCount 1", "emit ghostpumpkinParticles 100" }, Said());
        Assert.Equal(0, pumpkin.rotateGP);
        Assert.Equal(1, Score.plusscore);
        Assert.Equal(1, Score.minusscore);
        Assert.Equal(204 / 256f, pumpkin.renderer.material.color.g, 3);
        Wait(0.1f);
        Assert.True(pumpkin.rigidbody.useGravity);
        Assert.True(pumpkin.rigidbody.velocity.y < 0f);
    }

    [Fact]
    public void OrbLightsGhostsUnlightAndGroundStops() {
        Levels.Play(1);
        GhostPumpkin pumpkin = Script<GhostPumpkin>("pumpkin1");
        // With the orb power on, clicking pumpkin2 leaves an orb(Clone) to be found after one
        // frame; it is then made to hit pumpkin1.
        Score.orbon = true;
        Engine.Click(Find("pumpkin2"));
        Wait(0.02f);
        Engine.Hit(Find("orb(Clone)"), pumpkin.gameObject);
        Assert.Equal(0, pumpkin.rotateGP);
        Assert.Equal(3, Score.plusscore);
        Assert.Equal(0, Score.minusscore);
        Said();
        // A pumpkin hitting a ghost prints two lines, sets rotateGP back to 1, restores full green
        // and moves a point back to minusscore.
        Engine.Hit(pumpkin.gameObject, Find("Newghost4"));
        Assert.Equal(new[] { "G1Hit a pumpkin!", "audio PumpJCount 1" }, Said());
        Assert.Equal(1, pumpkin.rotateGP);
        Assert.Equal(255 / 256f, pumpkin.renderer.material.color.g, 3);
        Assert.Equal(2, Score.plusscore);
        Assert.Equal(1, Score.minusscore);
        // A ground hit plays the ground sound; pumpkin2's rigidbody turns kinematic after 100
        // frames, not 99.
        Engine.Hit(Find("pumpkin2"), Find("ground"));
        Assert.Equal(new[] { "audio ground 1" }, Said());
        Wait(1.98f);
        Assert.False(Find("pumpkin2").transform.rigidbody.isKinematic);
        Wait(0.02f);
        Assert.True(Find("pumpkin2").transform.rigidbody.isKinematic);
    }

    [Fact]
    public void StarsFallSoundVanishAndGiveTheOrbPower() {
        Levels.Play(1);
        // After 750 frames a shooting star has sounded; clicking it turns the orb power on, which
        // is reset for the later check.
        Wait(15f);
        Assert.Contains("audio shootingstar(Clone) 1", Said());
        GameObject shootingStar = Find("shootingstar(Clone)");
        Engine.Click(shootingStar);
        Assert.True(Score.orbon);
        Score.orbon = false;
        // The shooting star is gone 248 frames later, and a star(Clone) appears as a trigger in
        // the very next frame.
        Wait(4.96f);
        Assert.DoesNotContain(shootingStar, Engine.objects);
        Assert.Null(Find("star(Clone)"));
        Wait(0.02f);
        GameObject star = Find("star(Clone)");
        GameObject laterShootingStar = Find("shootingstar(Clone)");
        Assert.True(star.transform.collider.isTrigger);
        Said();
        // 126 frames on, the star sounds and stops being a trigger; 625 frames later it and the
        // later shooting star are gone.
        Wait(2.52f);
        Assert.Contains("audio star(Clone) 1", Said());
        Assert.False(star.transform.collider.isTrigger);
        Wait(12.5f);
        Assert.DoesNotContain(star, Engine.objects);
        Assert.DoesNotContain(laterShootingStar, Engine.objects);
        Engine.Click(Find("star(Clone)"));
        Assert.True(Score.orbon);
        Wait(0.02f);
        Assert.Null(Find("star(Clone)"));
    }

    [Fact]
    public void OwlRevealsTheGhostsInItsWindow() {
        Levels.Play(1);
        Wait(14f);
        Assert.Contains("audio owl 1", Said());
        Assert.Equal(1, Script<owlScript>("owl").clickOK);
        Engine.Click(Find("owl"));
        Assert.Equal(new[] { "Clicked Owl" }, Said());
        // A click in the window raises each tagged ghost's alpha to 0.4; ten seconds later they
        // are back at 0.05.
        Assert.All(GameObject.FindGameObjectsWithTag("ghost"), ghost => Assert.Equal(0.4f, ghost.renderer.material.color.a));
        Wait(10f);
        Assert.All(GameObject.FindGameObjectsWithTag("ghost"), ghost => Assert.Equal(0.05f, ghost.renderer.material.color.a));
    }

    [Fact]
    public void GhostsDriftAndGoWhenClicked() {
        Levels.Play(1);
        GameObject ghost = Find("Newghost2");
        Vector3 start = ghost.transform.position;
        Wait(1f);
        Assert.NotEqual(start.ToString(), ghost.transform.position.ToString());
        Assert.NotEqual(new Vector3().ToString(), ghost.transform.rotation.eulerAngles.ToString());
        Said();
        Engine.Click(ghost);
        Assert.Equal(new[] { "audio PumpJCount 1" }, Said());
        // Destroy only queues the ghost; it leaves the level at the end of the next frame.
        Wait(0.02f);
        Assert.Null(Find("Newghost2"));
    }

    [Fact]
    public void CountersFollowTheScore() {
        Levels.Play(1);
        Score.plusscore = 3;
        Score.minusscore = 7;
        Wait(0.02f);
        Assert.Equal("3", Find("PumpJCount").transform.guiText.text);
        Assert.Equal("7", Find("PumpGCount").transform.guiText.text);
    }

    [Theory]
    [InlineData(1, -0.1f, 0f, -10f, 0f)]
    [InlineData(2, 0f, 0.2f, 0f, 15f)]
    [InlineData(3, 0.1f, 0f, 10f, 0f)]
    [InlineData(4, 0f, -0.2f, 0f, -15f)]
    public void ArrowsTurnTheCameraAndTheOwlFacesIt(int button, float hoverX, float hoverY, float clickX, float clickY) {
        Levels.Play(1);
        Transform camera = Find("camera").transform;
        // Hover turns the camera by a small step and a click by a larger one; resetting the
        // rotation between them isolates the click's turn.
        Engine.Hover(Find("arrow" + button));
        Near(Quaternion.Euler(hoverX, hoverY, 0f).eulerAngles, camera.rotation.eulerAngles);
        camera.rotation = Quaternion.identity;
        Engine.Click(Find("arrow" + button));
        Near(Quaternion.Euler(clickX, clickY, 0f).eulerAngles, camera.rotation.eulerAngles);
        camera.position = new Vector3(-3f, 8f, 1f);
        Wait(0.02f);
        Faces(Find("owl").transform, camera);
    }

    [Fact]
    public void MoversStopWhenClicked() {
        Levels.Play(1);
        foreach (GhostPumpkin pumpkin in new[] { Script<GhostPumpkin>("pumpkin1"), Script<GhostPumpkin>("pumpkin2") }) {
            // With rotateGP 2 and a time far in the past, the jitterer moves although kinematic,
            // and the stopped floater rises at 0.3.
            pumpkin.rotateGP = 2;
            pumpkin.time = -1000;
        }
        Rigidbody floater = Find("pumpkin2").transform.rigidbody;
        floater.velocity = new Vector3();
        Transform jitterer = Find("pumpkin1").transform;
        jitterer.rigidbody.isKinematic = true;
        Assert.True(jitterer.rigidbody.freezeRotation);
        Vector3 before = jitterer.position;
        Wait(0.1f);
        Assert.NotEqual(before.ToString(), jitterer.position.ToString());
        Assert.Equal(0.3f, floater.velocity.y, 3);
        Engine.Click(jitterer.gameObject);
        Engine.Click(floater.gameObject);
        before = jitterer.position;
        Wait(0.1f);
        Assert.Equal(before.ToString(), jitterer.position.ToString());
        Assert.Equal(0.3f, floater.velocity.y, 3);
    }

    [Fact]
    public void EndScreenShowsTheScoreAndItsButtons() {
        EndScreen(4, 3);
        // With 4 and 3 the final score is (4 × 3 − 3) × 31 = 279.
        Assert.Equal("Your Score: \n279 \n points.", Find("FinalScore").transform.guiText.text);
        Engine.Hover(Find("Quit"));
        Assert.Equal(Color.yellow.ToString(), Find("Quit").transform.guiText.color.ToString());
        Engine.Leave(Find("Quit"));
        Assert.Equal(Color.white.ToString(), Find("Quit").transform.guiText.color.ToString());
        Engine.Click(Find("Info"));
        Assert.All(Enumerable.Range(1, 6), i => Assert.Equal(0.5f, Find("RDInfo" + i).transform.position.x));
    }

    [Theory]
    [InlineData("blackScreen")]
    [InlineData("logoBlack")]
    public void FadesWaitThenFadeInAndOut(string name) {
        Levels.Play(0);
        GameObject faded = Find(name);
        // dynamic because the two fader scripts are different types sharing the fadein name; alpha
        // comes from the renderer if there is one.
        dynamic fader = faded.GetComponent(name == "logoBlack" ? "FadeController" : "fadetoblack");
        System.Func<float> alpha = () => faded.renderer != null ? faded.renderer.material.color.a : ((GUITexture)faded.GetComponent(typeof(GUITexture))).color.a;
        fader.fadein = true;
        // Alpha is still 0 after 245 frames, reaches 0.2 to 0.3 after 18 more and 0.5 after 15
        // more, at scale 1 by 1.
        Wait(4.9f);
        Assert.Equal(0f, alpha());
        Wait(0.36f);
        Assert.InRange(alpha(), 0.2f, 0.3f);
        Wait(0.3f);
        Assert.Equal(0.5f, alpha(), 2);
        Near(new Vector3(1f, 1f, 0f), faded.transform.localScale);
        fader.fadein = false;
        Wait(0.26f);
        Assert.InRange(alpha(), 0.2f, 0.3f);
        Wait(0.26f);
        Assert.Equal(0f, alpha(), 2);
    }
}
