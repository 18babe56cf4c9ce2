// Stand-in for the Unity engine's scene loading (UnityEngine.SceneManagement): builds scenes through the player's scene table.
namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		// the switch happens at the end of the current frame step (or right after the current player command)
		public static void LoadScene(string sceneName) { EngineCore.RequestLoad(sceneName); }
	}
}
