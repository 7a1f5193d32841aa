/*
 * Starts analytics tracking, then additively loads the scene named in SceneName, holding its
 * activation for delay seconds, logs progress each frame until loading finishes, and then destroys
 * this object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TestLoadingAsync : MonoBehaviour
{
    public float delay;

    public string SceneName;

    public void Start()
    {
        GoogleAnalytics.StartTracking();
        StartCoroutine(loadAsync(SceneName));
    }

    IEnumerator loadAsync(string levelName)
    {
        AsyncOperation operation = Application.LoadLevelAdditiveAsync(levelName);

        // While activation is held, the scene loads but stays inactive, so the wait below sets the
        // shortest time before it appears.
        operation.allowSceneActivation = false;

        yield return new WaitForSeconds(delay);

        operation.allowSceneActivation = true;

        while (operation.isDone == false)
        {
            yield return operation.isDone;
            Debug.Log("loading progress: " + operation.progress);
        }
        Debug.Log("load done");
        Destroy(gameObject);
    }
}
