// Stands in for the Unity engine: which scene is loaded, and loading another.
namespace UnityEngine.SceneManagement {

	public enum LoadSceneMode { Single }

	public struct Scene {
		public int buildIndex;
	}

	public static class SceneManager {
		static Scene active;

		public static event System.Action<Scene, LoadSceneMode> sceneLoaded;

		public static Scene GetActiveScene() {
			return active;
		}

		// The scene is emptied, and the host fills it when sceneLoaded is raised.
		public static void LoadScene(int sceneBuildIndex, LoadSceneMode mode) {
			Engine.objects.Clear();
			Engine.destroy_times.Clear();
			active = new Scene { buildIndex = sceneBuildIndex };
			sceneLoaded?.Invoke(active, mode);
		}
	}
}
