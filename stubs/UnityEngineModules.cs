// Stand-ins for Unity's scenes and UI, and for the Unity Ads service.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static (string name, int buildIndex) GetActiveScene() => (Player.scenes[Player.activeScene].name, Player.activeScene);

        /// <summary>
        /// Returns nothing here, unlike Unity, which returns an AsyncOperation.
        /// </summary>
        public static void LoadSceneAsync(int sceneBuildIndex) => Player.nextScene = sceneBuildIndex;

        public static void LoadSceneAsync(string sceneName) => LoadSceneAsync(Player.scenes.FindIndex(s => s.name == sceneName));
    }
}

namespace UnityEngine.UI { }

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static int shown;

        public static void Show() => shown++;
    }
}
