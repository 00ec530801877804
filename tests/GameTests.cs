/*
 * Each test drives a Game through press strings, as the example's arguments do, and checks the
 * resulting scene line or objects. xUnit builds a new class instance for each test, so the field
 * gives every test its own Game. That Game's scene load clears the objects the previous test left
 * in the static stub.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The stand-in is static: one class, each test on a fresh scene of the example's.
public class GameTests
{
    readonly Game game = new Game();
    Vector3 Environment => game.environment.transform.position;
    /// <summary>
    /// Runs the presses in order and returns only the last one's scene line.
    /// </summary>
    string Play(string presses) => presses.Split(' ').Aggregate("", (_, press) => game.Press(press));

    [Fact]
    public void EaseOutMovesFastFirstAndStopsOnTheDistance()
    {
        Play("ease 1");
        // After 1 s of 3 the share of time left is 2/3, so 1 - 4/9 = 5/9 of the move is done and y
        // is about -5.56.
        Assert.True(Environment.y < -5);
        Play("3");
        // Once elapsed passes easeTime, the share left is forced to 0, so the position lands
        // exactly on the distance.
        Assert.Equal(new Vector3(0, -10, 0), Environment);
    }

    [Fact]
    public void ButtonsLoadTheGameSceneAndQuit()
    {
        bool quit = false;
        Application.quitting += () => quit = true;
        Assert.EndsWith("scene 1", Play("play"));
        // A second Game reloads scene 0 before the restart press, so the check sees the restart
        // load scene 1 again.
        Assert.EndsWith("scene 1", new Game().Press("restart"));
        Play("quit");
        Assert.True(quit);
    }

    [Fact]
    public void ResetTimerGetsAPausedGameGoing()
    {
        Play("pause 1 ease 1");
        // While paused, each frame's deltaTime is 0, so the ease moves nothing.
        Assert.Equal(new Vector3(), Environment);
        Play("reset 4");
        Assert.Equal(new Vector3(0, -10, 0), Environment);
    }

    [Fact]
    public void SpawnerClonesFourRowsOfBubblesWithMovingEyesAndSteadyTriggersThenClearsUp()
    {
        Assert.Contains("bubbles 10,", Play("50"));
        GameObject[] bubbles = GameObject.scene.Where(o => o.name == "Bubble(Clone)").ToArray();
        Assert.Equal(new Vector3(24.389f - 1.35f, 16.78f, 1.675f), bubbles[1].transform.position);
        Assert.InRange(bubbles[0].transform.localEulerAngles.x, 93.6f, 100.79f);
        Assert.InRange(bubbles[0].transform.localEulerAngles.y, 80.27f, 90.13f);
        Assert.Contains("bubbles 29, trigger1 (2.48, 3.64, 0.00)", Play("95"));
        Assert.Contains("bubbles 36, trigger1 gone", Play("55"));
        Assert.All(new[] { "Spawner1", "Spawner2", "BubbleTrigger2" }, name => Assert.Null(GameObject.Find(name)));
    }

    [Fact]
    public void MusicFadesInOverFadeTime()
    {
        Play("2");
        Assert.InRange(game.music.volume, 0.4f, 0.6f);
        Assert.Contains("volume 1.00", Play("2.2"));
    }

    [Fact]
    public void SkyboxViewerWrapsBothWaysAndJumpsToTheEnds()
    {
        Assert.Contains("skybox 3/3 Night", Play("previous"));
        Assert.Contains("skybox 1/3 Day", Play("next"));
        Assert.Contains("skybox 3/3 Night", Play("next last"));
        Assert.Contains("skybox 1/3 Day", Play("previous first"));
    }
}
