/*
 * Plays each job through the host as a player would: Play restarts the host at the menu and clicks
 * Play, so most tests run their commands in the level scene. The helpers look objects up by name
 * in the active scene, so a value read after a reload comes from the newly built objects. Rock
 * steps one frame in which an untagged collider enters a zone, and the tests then check that
 * nothing reacted. The engine, input and scene state are static and shared, which is why the
 * assembly turns off parallel tests.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The jobs of ../shared/JOBS.md, played through the example's scenes.
public class JobTests
{
    static T Get<T>(string name) => GameObject.Find(name).GetComponent<T>();
    static Timer timer => Get<Timer>("Volume");
    static Vector3 position => GameObject.Find("Player").transform.position;
    static bool Bool(string name, string parameter) => Get<Animator>(name).GetBool(parameter);
    static bool panel => GameObject.Find("RetryPanel") != null;

    static void Play(params string[] commands)
    {
        Host.Start();
        foreach (var c in commands.Prepend("click")) Host.Do(c);
    }

    // A collider not tagged Player enters the zone.
    static void Rock(string zone) =>
        Engine.Step(() => GameObject.Find(zone).SendMessage("OnTriggerEnter", new GameObject("rock").AddComponent<Collider>()));

    [Fact]
    public void Job1_Menu()
    {
        Play();
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
    }

    [Fact]
    public void Job2_WalkAndTurn()
    {
        Play("up 60");
        Assert.True(Bool("Player", "moving"));
        Assert.Equal(1, position.z, 0.001);
        Host.Do("right 60");
        Assert.False(Bool("Player", "moving"));
        Host.Do("up 60");
        Assert.Equal(0.105, position.x, 0.001);
    }

    [Fact]
    public void Job3_DarknessAndDeath()
    {
        Play("wait 1251", "up 58");
        Assert.True(Bool("Player", "death") && !Get<CharacterController>("Player").enabled);
        Assert.Equal(default, position);
        Assert.False(panel);
        Host.Do("wait 1");
        Assert.True(panel);
    }

    [Fact]
    public void Job4_Water()
    {
        Play("wait 100");
        Rock("water");
        Assert.Empty(Get<AudioSource>("water").played);
        Host.Do("enter water");
        Assert.Contains(Get<AudioSource>("water").played[0], Get<dip>("water").SplashSounds);
        Host.Do("wait 40");
        Assert.Equal(0, timer.intensity);
        Host.Do("exit water");
        Assert.True(timer.intensity > 0);
    }

    [Fact]
    public void Job5_Retry()
    {
        Play("wait 1400");
        var old = timer;
        Host.Do("click");
        // The click finds no Play button in the level, so it goes to RetryPanel, and the reload
        // builds a new Timer with intensity back at zero.
        Assert.True(old != timer && timer.intensity == 0);
        Host.Do("wait 1");
        Assert.False(panel);
    }

    [Fact]
    public void Job6_DoorAndFlash()
    {
        Play("enter door");
        Assert.True(Bool("door", "open"));
        Host.Do("wait 130");
        Assert.True(timer.expos > 1 && timer.intensity <= 0);
        Host.Do("wait 200");
        Assert.Equal(2, SceneManager.GetActiveScene().buildIndex);
    }

    [Fact]
    public void Job7_Ending()
    {
        // Skips the menu: LoadScene only marks the ending as pending and the first waited frame
        // builds it; 190 frames outlast the 3-second video.
        Host.Start();
        SceneManager.LoadScene(2);
        Host.Do("wait 190");
        Assert.True(Application.hasQuit);
    }

    [Fact]
    public void Job8_Echo()
    {
        Play("wait 100");
        Assert.Equal(timer.intensity, Get<AudioEchoFilter>("Echo").wetMix);
        Host.Do("wait 1249");
        Assert.Equal(0.5, Get<AudioEchoFilter>("Echo").wetMix, 0.001);
    }

    [Fact]
    public void Job9_Footsteps()
    {
        Play("up 60");
        var walk = Get<NewBehaviourScript>("Player").WalkSounnds;
        Assert.Equal(2, Get<AudioSource>("Player").played.Count(walk.Contains));
    }

    [Fact]
    public void Job10_PanicZone()
    {
        Play();
        Rock("panic");
        Assert.False(Bool("panic", "close"));
        Host.Do("enter panic");
        Assert.True(Bool("panic", "close"));
        Host.Do("exit panic");
        Assert.False(Bool("panic", "close"));
    }

    [Fact]
    public void Job11_CoolingZone()
    {
        Play();
        Rock("cool");
        Assert.False(Bool("cool", "stop"));
        Host.Do("enter cool");
        Host.Do("exit cool");
        Assert.True(Bool("cool", "stop"));
    }
}
