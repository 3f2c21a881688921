// A plain stand-in for Unity's scene manager and video player.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public record struct Scene(string name, int buildIndex);

    public static class SceneManager
    {
        // The host's build settings: each scene's name and what builds it, in build order.
        public static List<(string name, Action build)> buildSettings;
        static int active, pending = -1;

        public static Scene GetActiveScene() => new(buildSettings[active].name, active);

        public static void LoadScene(int sceneBuildIndex) => Console.WriteLine($"loads scene {pending = sceneBuildIndex}");

        public static void LoadScene(string sceneName) => LoadScene(buildSettings.FindIndex(s => s.name == sceneName));

        // At the end of the frame the old scene goes, with its Invokes, and the loaded one is built anew.
        internal static void Apply()
        {
            if (pending < 0) return;
            (active, pending) = (pending, -1);
            Engine.objects.Clear();
            Engine.started.Clear();
            Engine.invokes.Clear();
            buildSettings[active].build();
        }
    }
}

namespace UnityEngine.Video
{
    public class VideoPlayer : Component
    {
        public double length, time;
        public event Action<VideoPlayer> loopPointReached;

        void Update()
        {
            if (time < length && (time += 1.0 / Engine.fps) >= length) loopPointReached?.Invoke(this);
        }
    }
}
