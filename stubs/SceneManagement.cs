// Stand-in for the engine's scene loader (UnityEngine.SceneManagement): scenes are not written here,
// so loading one prints its name.
using System;

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static void LoadScene(string sceneName)
		{
			Console.WriteLine("LoadScene: " + sceneName);
		}
	}
}
