/*
 * Thin wrappers that UI events can call to load a scene by name, quit the application or open a
 * URL.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelLoader : MonoBehaviour
{
    public string name;

    public void LoadLevel(string levelName)
    {
        Application.LoadLevel(levelName);
    }

    public void QuitGame()
    {
        Application.Quit();
    }
    public void URL(string url)
    {
        Application.OpenURL(url);
    }
}
