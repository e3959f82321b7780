/*
 * Shows a loading overlay while a scene loads asynchronously: Start fills the text from the
 * language table and hides the overlay, then loadScene hides the UI canvas, records the scene in
 * AppModel and runs a coroutine that shows the overlay and yields each frame until loading
 * finishes.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Загрузка сцены.
/// </summary>
public class LoadingScreen : MonoBehaviour {
    public GameObject loadingBackground;
    public GameObject loadingText;

    void Start() {
        loadingText.GetComponent<GUIText>().text = AppModel.getLanguage()["loading"];
        loadingBackground.SetActive(false);
        loadingText.SetActive(false);
    }
    /// <summary>
    /// Загрузить сцену.
    /// </summary>
    /// <param name="sceneToLoad">Scene to load.</param>
    public void loadScene(string sceneToLoad) {
        GameObject canvas = GameObject.Find("Canvas");
        if (canvas != null) canvas.SetActive(false);
        AppModel.setSelectedScene(sceneToLoad);
        StartCoroutine(LoadSceneScreen(sceneToLoad));
    }
    IEnumerator LoadSceneScreen(string _scene) {
        loadingBackground.SetActive(true);
        loadingText.SetActive(true);

        AsyncOperation loader = SceneManager.LoadSceneAsync(_scene);

        while (!loader.isDone) {
            yield return null; 
        }
    }
}
