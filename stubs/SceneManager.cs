// Stand-in for Unity's UnityEngine.SceneManagement: a scene load asked for during a frame is done
// at its end; the host builds the named scene in sceneLoaded.
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    public enum LoadSceneMode { Single }

    public static class SceneManager
    {
        public static event System.Action<Scene, LoadSceneMode> sceneLoaded;
        static string pending;

        public static void LoadScene(string sceneName)
        {
            pending = sceneName;
        }

        /// <summary>Destroys every object of the scene (static fields keep their values) and builds the next.</summary>
        internal static void Finish()
        {
            if (pending == null) return;
            string sceneName = pending;
            pending = null;
            foreach (GameObject g in Engine.objects) g.destroyed = true;
            Engine.objects.Clear();
            Engine.destroys.Clear();
            Engine.Show("scene " + sceneName);
            Engine.quiet = true;
            try { sceneLoaded?.Invoke(new Scene { name = sceneName }, LoadSceneMode.Single); }
            finally { Engine.quiet = false; }
        }
    }
}
