/*
 * Checks the limits and branches of play: the spawn cap, the owl's window, the title's timers, the
 * end screen's buttons, the final score and lighting a pumpkin.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The rules and branches that play rests on.
public class RuleTests : GameTest {
    [Fact]
    public void SpawnersStopAtTwentyGhostPumpkins() {
        Levels.Play(1);
        Score.minusscore = 20;
        Wait(31f);
        Assert.Equal(20, Score.minusscore);
        Assert.Equal(0, Count("ghostpumpkin1(Clone)") + Count("ghostpumpkin2(Clone)"));
    }

    [Fact]
    public void OwlClickedOutsideItsWindowDoesNothing() {
        Levels.Play(1);
        Engine.Click(Find("owl"));
        // Clicks at the start and at 20 seconds both fall outside the owl's window, so nothing is
        // printed.
        Wait(20f);
        Assert.Equal(0, Script<owlScript>("owl").clickOK);
        Engine.Click(Find("owl"));
        Wait(10f);
        Assert.DoesNotContain("Clicked Owl", Said());
        Assert.All(GameObject.FindGameObjectsWithTag("ghost"), ghost => Assert.Equal(0.05f, ghost.renderer.material.color.a));
    }

    [Fact]
    public void TitleArmsAtTwentySecondsAndStartsTheNightAtSixty() {
        Levels.Play(0);
        Wait(19.98f);
        Assert.False(Script<loadscene1>("Title").loadS);
        Wait(0.02f);
        Assert.True(Script<loadscene1>("Title").loadS);
        // AGameMaster is still absent after frame 3000 and present after frame 3001, because a
        // level requested during a frame loads at the start of the next one.
        Wait(40f);
        Assert.Null(Find("AGameMaster"));
        Wait(0.02f);
        Assert.NotNull(Find("AGameMaster"));
    }

    [Theory]
    [InlineData("Quit", false, "quit")]
    [InlineData("Website", false, "url http://www.studio.example/|quit")]
    [InlineData("Info", true, "url http://www.studio.example/")]
    [InlineData("Replay", false, "level Scene1 1")]
    public void EndScreenButtons(string button, bool web, string said) {
        EndScreen(4, 3);
        Script<quitPlay>(button).web = web;
        Said();
        Engine.Click(Find(button));
        Wait(0.1f);
        // The expected lines are split at '|'; RDInfo1 is absent or at x -1, and exactly one game
        // master remains.
        Assert.Equal(said.Split('|'), Said());
        Assert.Equal(-1f, Find("RDInfo1")?.transform.position.x ?? -1f);
        Assert.Equal(1, Count("AGameMaster"));
    }

    [Fact]
    public void FinalScoreIsComputedOnLevelTwoOnly() {
        Levels.Play(1);
        score master = Score;
        master.plusscore = 1;
        master.minusscore = 5;
        Application.LoadLevel("Scene1");
        Wait(0.02f);
        Assert.Equal(0, master.finalscore);
        Application.LoadLevel("PlayAgain");
        Wait(0.02f);
        // Scene1 leaves finalscore at 0; the end screen gives (1 × 3 − 5) × 31 = −62.
        Assert.Equal(-62, master.finalscore);
    }

    [Fact]
    public void PumpkinLightsPastTenClicksOrAtOnceWithTheOrbPower() {
        Levels.Play(1);
        GhostPumpkin pumpkin = Script<GhostPumpkin>("pumpkin1");
        pumpkin.neededclicks = 99;
        for (int i = 0; i < 10; i++) {
            // Ten clicks leave rotateGP at 1 and the eleventh sets it to 0; with the orb power one
            // click suffices and spends it.
            Engine.Click(pumpkin.gameObject);
        }
        Assert.Equal(1, pumpkin.rotateGP);
        Engine.Click(pumpkin.gameObject);
        Assert.Equal(0, pumpkin.rotateGP);
        GhostPumpkin other = Script<GhostPumpkin>("pumpkin2");
        other.neededclicks = 99;
        Score.orbon = true;
        Engine.Click(other.gameObject);
        Assert.Equal(0, other.rotateGP);
        Assert.False(Score.orbon);
        Assert.Equal(2, Score.plusscore);
        Wait(2.48f);
        // The orb(Clone) is still there after 124 frames and gone after 126.
        Assert.Equal(1, Count("orb(Clone)"));
        Wait(0.04f);
        Assert.Equal(0, Count("orb(Clone)"));
    }
}
