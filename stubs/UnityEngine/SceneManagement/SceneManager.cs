// Stand-in for UnityEngine.SceneManagement: scenes by build index; a load happens at the end of
// the frame that asked for it, and the objects kept with DontDestroyOnLoad stay.
using StandIn;

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(int sceneBuildIndex) => Engine.RequestLoad(sceneBuildIndex);

        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex) => Engine.RequestLoad(sceneBuildIndex);
    }
}
