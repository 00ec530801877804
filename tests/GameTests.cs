using System.Linq;
using UnityEngine;
using Xunit;

// The stand-in is static: one class, each test on a fresh scene of the example's.
public class GameTests
{
    readonly Game game = new Game();
    Vector3 Environment => game.environment.transform.position;
    string Play(string presses) => presses.Split(' ').Aggregate("", (_, press) => game.Press(press));

    [Fact]
    public void EaseOutMovesFastFirstAndStopsOnTheDistance()
    {
        Play("ease 1");
        Assert.True(Environment.y < -5);
        Play("3");
        Assert.Equal(new Vector3(0, -10, 0), Environment);
    }

    [Fact]
    public void ButtonsLoadTheGameSceneAndQuit()
    {
        bool quit = false;
        Application.quitting += () => quit = true;
        Assert.EndsWith("scene 1", Play("play"));
        Assert.EndsWith("scene 1", new Game().Press("restart"));
        Play("quit");
        Assert.True(quit);
    }

    [Fact]
    public void ResetTimerGetsAPausedGameGoing()
    {
        Play("pause 1 ease 1");
        Assert.Equal(new Vector3(), Environment);
        Play("reset 4");
        Assert.Equal(new Vector3(0, -10, 0), Environment);
    }
}
