// Stands in for Unity's scene loading.
namespace UnityEngine.SceneManagement;

public static class SceneManager
{
    public static void LoadScene(string sceneName) => Engine.Load(sceneName);
}
