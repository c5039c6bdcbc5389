/*
 * Shows a loading screen and loads scene index 1 in the background, filling the slider until the
 * scene is switched in.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class LoadLevel : MonoBehaviour
{
    public GameObject loadingScreenObj;
    public Slider slider;
    AsyncOperation async;
    public void LoadingSceneExample()
    {
        StartCoroutine(LoadingScreen());
    }
    IEnumerator LoadingScreen()
    {
        loadingScreenObj.SetActive(true);

        async = SceneManager.LoadSceneAsync(1);
        async.allowSceneActivation = false;

        while (async.isDone == false)
        {
            slider.value = async.progress;

            // While activation is held back, Unity stops progress at 0.9, so this value means the
            // load is ready and the scene may activate.
            if (async.progress == 0.9f)
            {
                slider.value = 1f;
                async.allowSceneActivation = true;
            }

            yield return null;
        }
    }
}
