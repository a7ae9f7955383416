// A plain stand-in for the game and Unity: just the members the mod calls, with state they keep.
namespace Verse
{
    public class StaticConstructorOnStartup : System.Attribute { }

    public static class Log
    {
        public static void Message(string text) => System.Console.WriteLine(text);
        /// <summary>
        /// In this stub, Error prints exactly like Message, unlike RimWorld, which records it in
        /// the game log as an error.
        /// </summary>
        public static void Error(string text) => System.Console.WriteLine(text);
    }

    public static class Prefs
    {
        public static bool RunInBackground { get; set; }
    }

    public static class UnityData
    {
        public static bool focus;
        public static bool isFocused => focus;
    }

    public class Root
    {
        public void OnApplicationFocus(bool focus) => UnityData.focus = focus;
    }
}

namespace RimWorld
{
    internal class Game { }
}

namespace UnityEngine
{
    public static class Application
    {
        public static bool runInBackground;
        public static int targetFrameRate = -1;
    }

    public static class QualitySettings
    {
        public static int vSyncCount = 1;
    }
}
