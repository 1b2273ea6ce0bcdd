// Stand-in for the Unity engine, not the engine itself: the device's storage, browser and sound.
using System;
using System.IO;

namespace UnityEngine
{
    public static class Application
    {
        static string dataPath;

        /// <summary>
        /// A folder under the user's local data folder unless set, created when missing.
        /// </summary>
        public static string persistentDataPath
        {
            get
            {
                string path = dataPath ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Game");
                Directory.CreateDirectory(path);
                return path;
            }
            set => dataPath = value;
        }

        /// <summary>
        /// There is no browser: prints the address it would open.
        /// </summary>
        public static void OpenURL(string url)
        {
            Console.WriteLine("Opening " + url);
        }
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Component
    {
        /// <summary>
        /// There is no sound: prints the clip's name instead.
        /// </summary>
        public void PlayOneShot(AudioClip clip, float volumeScale = 1f)
        {
            Console.WriteLine("Sound " + clip.name);
        }
    }
}
