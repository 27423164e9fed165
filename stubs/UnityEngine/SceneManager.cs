// Stands in for the Unity engine: scene loading, with the host building each scene.
using System;

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>
        /// Unlike Unity, scene content comes only from this host callback, given (name, -1) or
        /// (null, index).
        /// </summary>
        public static Action<string, int> build;

        static bool pending;
        static string pendingName;
        static int pendingIndex;

        public static void LoadScene(string sceneName)
        {
            Request(sceneName, -1);
        }

        public static void LoadScene(int sceneBuildIndex)
        {
            Request(null, sceneBuildIndex);
        }

        static void Request(string sceneName, int sceneBuildIndex)
        {
            pending = true;
            pendingName = sceneName;
            pendingIndex = sceneBuildIndex;
        }

        internal static void LoadPending()
        {
            if (pending)
            {
                pending = false;
                Engine.Clear();
                Console.WriteLine("scene loaded: " + (pendingName ?? pendingIndex.ToString()));
                build(pendingName, pendingIndex);
            }
        }
    }
}
