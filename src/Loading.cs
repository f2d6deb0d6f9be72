/*
 * Shows a loading screen while scene 1 of the build loads in the background, then switches to that
 * scene once loading is essentially done.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Loading : MonoBehaviour
{
    public static Loading instance;

    AsyncOperation async;
    int ucitavanjePokrenuto;

    public GameObject slikaZaLoading;                        //Loading image.
    public Slider loadingSlider;
    public GameObject mustraLoadingPozadina;
    private GameObject loadingPozadina;

    private void Awake()
    {
        InitLoading();
    }

    private void InitLoading()
    {
        Camera.main.orthographicSize = 576.0f;
        loadingSlider.value = 0.0f;
        loadingPozadina = Instantiate(mustraLoadingPozadina, new Vector3(0.0f, 0.0f, 0.0f), Quaternion.identity);
        loadingPozadina.SetActive(true);
    }

    

    // Update is called once per frame
    void Update()
    {
        // The load starts on the first frame only; activation is held back so the slider can track
        // progress.
        if (ucitavanjePokrenuto == 0)
        {
            ucitavanjePokrenuto = 1;
            async = SceneManager.LoadSceneAsync(1, LoadSceneMode.Single);
            async.allowSceneActivation = false;                        //Persists the activation of the scene
        }
        
        // Unity stops reporting progress at 0.9 while activation is disallowed, so reaching 0.89
        // means loading is done and the scene may be switched in.
        if (async.progress >= 0.89f)
        {
            async.allowSceneActivation = true;
        }
        loadingSlider.value = async.progress;
    }
}
