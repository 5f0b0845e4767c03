// Stand-in for the Unity engine, made for this project: level loading, quitting, the screen,
// the log and the plain parts of rendering (materials are names, art is a blank placeholder).
using System;

namespace UnityEngine
{
    public static class Application
    {
        public static string loadedLevelName { get; internal set; }

        /// <summary>
        /// Loads the named scene after the current frame.
        /// </summary>
        public static void LoadLevel(string name)
        {
            Engine.PendingLevel = name;
        }

        public static void Quit()
        {
            Engine.HasQuit = true;
        }
    }

    public static class Screen
    {
        public static int width { get; set; }
        public static int height { get; set; }
        public static int sleepTimeout { get; set; }
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public static class Debug
    {
        /// <summary>
        /// The player's log, on standard error, off the screen.
        /// </summary>
        public static void Log(object message)
        {
            Console.Error.WriteLine(message);
        }
    }

    public class Material : Object
    {
        public Material(string name)
        {
            this.name = name;
        }
    }

    public class Renderer : Component
    {
        public Material material { get; set; }
    }

    public class TextMesh : Component
    {
        public string text { get; set; }
    }
}
