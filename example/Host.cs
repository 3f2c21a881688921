// The host: Unity's part in a console. It builds the three scenes as the scene files wire them,
// holds the player's keys, and reports what physics and the UI would. Clips are blank placeholders.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.Rendering.PostProcessing;
using UnityEngine.SceneManagement;
using UnityEngine.Video;

// Builds the menu scene before any input is read.
Host.Start();
// Each console line is one command; the loop ends at end of input or once the game calls
// Application.Quit.
for (string line; !Application.hasQuit && (line = Console.ReadLine()) != null;) Host.Do(line);

public static class Host
{
    /// <summary>
    /// Each command word maps to what is held while it runs: "up" holds both the Vertical axis and
    /// UpArrow, so scripts reading either see it, and "wait" holds nothing.
    /// </summary>
    static readonly Dictionary<string, (string, float)[]> keys = new()
    {
        ["up"] = [("Vertical", 1), ("UpArrow", 1)], ["down"] = [("Vertical", -1)],
        ["left"] = [("Horizontal", -1)], ["right"] = [("Horizontal", 1)], ["wait"] = [],
    };

    public static void Start()
    {
        // The list order gives the build indices, Menu 0, Level 1 and Ending 2, used by LoadScene
        // by index and by buildIndex.
        SceneManager.buildSettings = [("Menu", Menu), ("Level", Level), ("Ending", Ending)];
        Input.held = new();
        Application.hasQuit = false;
        // LoadScene only marks the scene as pending; the Step after it builds the menu at the end
        // of that frame.
        SceneManager.LoadScene(0);
        Engine.Step();
    }

    static void Menu() => new GameObject("Play").AddComponent<mainMenu>();

    static void Level()
    {
        var player = new GameObject("Player") { tag = "Player" };
        player.AddComponent<CharacterController>();
        player.AddComponent<Animator>();
        var move = player.AddComponent<SimpleMove>();
        var steps = player.AddComponent<NewBehaviourScript>();
        steps.WalkSounnds = Clips("walk", 3);
        steps.audiosource = player.AddComponent<AudioSource>();
        player.AddComponent<WalkAnimation>();

        var panel = new GameObject("RetryPanel");
        panel.AddComponent<controlCenter>();
        var manager = new GameObject("GameManager").AddComponent<GameManagerScript>();
        manager.tryAgainUI = panel;

        var volume = new GameObject("Volume");
        volume.AddComponent<PostProcessVolume>().profile.settings.AddRange([new Vignette(), new AutoExposure()]);
        var timer = volume.AddComponent<Timer>();
        timer.dying = move;
        timer.GameManage = manager;

        var echo = new GameObject("Echo").AddComponent<EchoFilter>();
        echo._echoFilter = echo.gameObject.AddComponent<AudioEchoFilter>();
        echo._intenTimer = timer;

        var water = new GameObject("water").AddComponent<dip>();
        water.timer = timer;
        water.SplashSounds = Clips("splash", 2);
        water.splashSource = water.gameObject.AddComponent<AudioSource>();
        Zone<activate>("door").timer = timer;
        Zone<panic>("panic");
        Zone<coolinEmpty>("cool");
    }

    /// <summary>
    /// Each zone gets an Animator, whose bools the tests read, and the zone's script is returned so
    /// callers can wire it.
    /// </summary>
    static T Zone<T>(string name) where T : Component, new()
    {
        var zone = new GameObject(name);
        zone.AddComponent<Animator>();
        return zone.AddComponent<T>();
    }

    /// <summary>
    /// Names run from 1: Clips("splash", 2) gives splash1 and splash2.
    /// </summary>
    static List<AudioClip> Clips(string name, int count) =>
        Enumerable.Range(1, count).Select(i => new AudioClip { name = name + i }).ToList();

    static void Ending()
    {
        var screen = new GameObject("Screen");
        var video = screen.AddComponent<VideoPlayer>();
        // Length is in seconds; the stub player adds 1/60 each frame, so the end event comes after
        // about 180 frames.
        video.length = 3;
        // The field is private, so it is set by reflection; GetField returns null if the name does
        // not match.
        typeof(VideoScritp).GetField("myVideoPlayer", BindingFlags.Instance | BindingFlags.NonPublic)
            .SetValue(screen.AddComponent<VideoScritp>(), video);
    }

    // One command: keys held for N frames, the player entering or leaving a trigger, or a click.
    public static void Do(string line)
    {
        var words = line.Split(' ');
        // Keys from the previous command are cleared, so triggers and clicks run with nothing
        // held.
        Input.held = new();
        // Only two words with a known key and an integer count hold keys; "up 60" holds Vertical 1
        // and UpArrow 1 for 60 frames.
        if (words is [var key, var count] && keys.TryGetValue(key, out var held) && int.TryParse(count, out int frames))
        {
            Input.held = held.ToDictionary(k => k.Item1, k => k.Item2);
            // A zero or negative count steps no frame, yet the status still prints.
            for (; frames > 0 && !Application.hasQuit; frames--) Engine.Step();
        }
        else if (words is ["enter" or "exit", "water" or "door" or "panic" or "cool"] && GameObject.Find(words[1]) is { } zone)
            Engine.Step(() => zone.SendMessage(words[0] == "enter" ? "OnTriggerEnter" : "OnTriggerExit",
                GameObject.Find("Player").GetComponent<CharacterController>()));
        else if (line == "click" && (GameObject.Find("Play") ?? GameObject.Find("RetryPanel")) is { } button)
            Engine.Step(() => button.SendMessage(button.name == "Play" ? "PlayGame" : "RestartScene"));
        else
        {
            // Any other line prints the usage and returns without a frame or status.
            Console.WriteLine("commands: up|down|left|right|wait N, enter|exit water|door|panic|cool, click");
            return;
        }
        Status();
    }

    static void Status()
    {
        var status = $"{SceneManager.GetActiveScene().name}, frame {Engine.frame}";
        if (GameObject.Find("Volume")?.GetComponent<Timer>() is { } timer && GameObject.Find("Player").transform is var player)
            status += $": position {player.position}, facing {player.eulerAngles.y}, " +
                $"intensity {timer.intensity:0.000}, exposure {timer.expos}, wet mix {GameObject.Find("Echo").GetComponent<AudioEchoFilter>().wetMix:0.000}";
        Console.WriteLine(status);
    }
}

// The walk clip's animation event: while moving is set, it calls playSound every 30 frames.
public class WalkAnimation : MonoBehaviour
{
    /// <summary>
    /// Counts only frames while moving is set: the &amp;&amp; leaves it unchanged otherwise, so
    /// after a pause the count resumes where it stopped.
    /// </summary>
    int frames;

    void Update()
    {
        // 60 moving frames reach 30 and 60, giving two playSound calls.
        if (GetComponent<Animator>().GetBool("moving") && ++frames % 30 == 0) GetComponent<NewBehaviourScript>().playSound();
    }
}
