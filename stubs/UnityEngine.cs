// Stand-in for the Unity engine, which is not rebuilt: only the members that the game's scripts
// call. The console stands in for the screen.
using System.Collections.Generic;

namespace UnityEngine
{
    public class MonoBehaviour
    {
        public GameObject gameObject;

        public MonoBehaviour()
        {
            gameObject = new GameObject(GetType().Name);
        }
    }

    public class GameObject
    {
        public string name;

        public GameObject(string name)
        {
            this.name = name;
        }

        public void SetActive(bool value)
        {
            System.Console.WriteLine(name + (value ? " shown" : " hidden"));
        }
    }

    public static class Application
    {
        // Set by the host when it loads a scene.
        public static int loadedLevel;
    }

    public static class Random
    {
        private static System.Random random = new System.Random();

        // The maximum is excluded.
        public static int Range(int min, int max)
        {
            return random.Next(min, max);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            System.Console.WriteLine(message);
        }
    }

    public static class PlayerPrefs
    {
        private static Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key)
        {
            int value;
            ints.TryGetValue(key, out value);
            return value;
        }

        public static void SetInt(string key, int value)
        {
            ints[key] = value;
        }
    }
}
