// Stand-in for the Unity engine: loads a build scene at the end of the frame.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(int sceneBuildIndex)
        {
            Player.pendingScene = sceneBuildIndex;
        }
    }
}
