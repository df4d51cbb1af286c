// Stand-in for UnityEngine.SceneManagement: scenes by build index; a load happens at the end of
// the frame that asked for it, and the objects kept with DontDestroyOnLoad stay.
using StandIn;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single, Additive }

    public struct Scene
    {
        public int buildIndex { get; internal set; }
        public string name => "scene" + buildIndex;
        public bool isLoaded => true;
    }

    public static class SceneManager
    {
        public static void LoadScene(int sceneBuildIndex) => Engine.RequestLoad(sceneBuildIndex);

        public static void LoadScene(int sceneBuildIndex, LoadSceneMode mode) => Engine.RequestLoad(sceneBuildIndex);

        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex) => Engine.RequestLoad(sceneBuildIndex);

        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex, LoadSceneMode mode) => Engine.RequestLoad(sceneBuildIndex);

        public static Scene GetActiveScene() => new Scene { buildIndex = Engine.LoadedScene };
    }
}
