using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class SplashManager : MonoBehaviour
{

	public Slider loadingSlider= null;
	public float offsetMin = 0;
	public float offsetMax = 0.5f;
	public int levelIndex = 1;        // index of level to load

	private AsyncOperation loading;   // operation to handle async loading

    void Start()
    {
		DontDestroyOnLoad (this.gameObject);
        StartCoroutine("LoadNextLevel");
    }

    void Update()
    {
      if (loading != null)
        {
            // update sliders progress
            loadingSlider.value = Mathf.Clamp(loading.progress, offsetMin, offsetMax);

            // if done, destroy the gameobject
            if (loading.isDone)
            {
				Time.timeScale = 1;
                DestroyImmediate(gameObject);
            }
        }
    }

    IEnumerator LoadNextLevel()
    {
        // start loading next level in the background
        loading = Application.LoadLevelAsync (levelIndex);

		yield return new WaitForSeconds(0.01f);
	}
	
}
