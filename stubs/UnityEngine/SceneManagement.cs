// Stands in for Unity's UnityEngine.SceneManagement, which is not here: some scripts import the
// namespace and call nothing in it, so one type is enough for it to exist. Levels load through Application.
namespace UnityEngine.SceneManagement {

	public static class SceneManager {
	}
}
