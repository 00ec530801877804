// Plays the Unity editor's part: builds the scene, then takes each argument as one press and prints the scene.
using System;
using System.Globalization;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;

// Building the Game loads scene 0 and attaches the scripts, but their Start methods run only once
// the first number press runs frames.
Game game = new Game();
Application.quitting += () => Console.WriteLine("the game quits");
// Each argument prints one line; an argument that is neither a known word nor a number makes
// float.Parse throw, which ends the run.
foreach (string press in args) Console.WriteLine(game.Press(press));

// Scene 0 loaded afresh, with its objects and every script attached.
public class Game
{
    public AudioSource music;
    public MoveEnvironment environment;
    JalriVia.JalriVia viewer;
    Buttons buttons;
    GameTimer timer;

    public Game()
    {
        // The stub's object list is static, so loading first destroys whatever an earlier Game
        // left behind, which lets the tests build a fresh Game each time.
        SceneManager.LoadScene(0);
        "Bubble BubbleTrigger1 BubbleTrigger2 Spawner1 Spawner2".Split(' ').ToList().ForEach(name => new GameObject(name));
        GameObject camera = new GameObject("Main Camera") { tag = "MainCamera" };
        music = camera.AddComponent<AudioSource>();
        music.volume = 0;
        camera.AddComponent<BubbleSpawner>();
        camera.AddComponent<MusicController>().fadeTime = 4;
        environment = new GameObject("Environment").AddComponent<MoveEnvironment>();
        environment.distance = new Vector3(0, -10, 0);
        environment.easeTime = 3;
        viewer = camera.AddComponent<JalriVia.JalriVia>();
        viewer.skyboxMaterials = "Day Dusk Night".Split(' ').Select(name => new Material { name = name }).ToList();
        // The skybox starts on the first material, matching the "1/3" and "Day" texts set just
        // below.
        RenderSettings.skybox = viewer.skyboxMaterials[0];
        viewer.skyboxIndex = new TextMeshProUGUI { text = "1/3" };
        viewer.skyboxNameText = new TextMeshProUGUI { text = "Day" };
        buttons = camera.AddComponent<Buttons>();
        timer = camera.AddComponent<GameTimer>();
    }

    // One press; returns the scene after it.
    public string Press(string press)
    {
        switch (press)
        {
            case "next": viewer.SwitchSkybox(1); break;
            case "previous": viewer.SwitchSkybox(-1); break;
            case "first": viewer.SwitchFirstOrLastSkybox(-1); break;
            case "last": viewer.SwitchFirstOrLastSkybox(1); break;
            case "ease": environment.StartEaseOut(); break;
            // A zero time scale makes every later frame's deltaTime zero, so the stub clock stops:
            // coroutines waiting on seconds stay asleep and motion scaled by deltaTime adds
            // nothing.
            case "pause": Time.timeScale = 0; break;
            case "reset": timer.ResetTimer(); break;
            case "play": buttons.PlayGame(); break;
            case "restart": buttons.RestartGame(); break;
            case "quit": buttons.QuitGame(); break;
            // Any other press is seconds of play at 50 frames a second, truncated: "1.5" runs 75
            // frames and "0.01" runs none.
            default: MonoBehaviour.RunFrames((int)(float.Parse(press, CultureInfo.InvariantCulture) * 50)); break;
        }
        // Clones are counted by the name Instantiate gives them; a destroyed trigger has left the
        // scene list, so Find gives null and the line shows "gone".
        return $"{press}: bubbles {GameObject.scene.Count(o => o.name == "Bubble(Clone)")}, trigger1 " +
            $"{GameObject.Find("BubbleTrigger1")?.transform.position.ToString() ?? "gone"}, volume {music.volume:F2}, environment " +
            $"{environment.transform.position}, skybox {viewer.skyboxIndex.text} {viewer.skyboxNameText.text}, scene {SceneManager.loadedScene}";
    }
}
