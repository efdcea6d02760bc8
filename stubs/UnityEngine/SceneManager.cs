// Stand-in for the Unity engine's scene loading. Building a scene's objects is the host's part:
// it hands in the build list and a builder that makes the objects of a scene, given its name.
using System;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
        public int buildIndex;
    }

    public static class SceneManager
    {
        public static string[] buildList = new string[0];
        public static Action<string> builder;
        static Scene active;
        static int? pending;

        public static Scene GetActiveScene() => active;

        public static void LoadScene(string sceneName) => Request(Array.IndexOf(buildList, sceneName), sceneName);

        public static void LoadScene(int sceneBuildIndex) => Request(sceneBuildIndex, "#" + sceneBuildIndex);

        static void Request(int index, string scene)
        {
            if (index < 0 || index >= buildList.Length)
                Debug.LogError("Scene '" + scene + "' couldn't be loaded because it is not in the build list");
            else
                pending = index;
        }

        /// <summary>A load takes effect at the start of the next frame: the old objects go, the new ones are built.</summary>
        internal static void LoadPending()
        {
            if (pending == null)
                return;
            active = new Scene { name = buildList[pending.Value], buildIndex = pending.Value };
            pending = null;
            Engine.objects.Clear();
            Engine.invokes.Clear();
            builder(active.name);
        }
    }
}
