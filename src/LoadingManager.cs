using UnityEngine;
using UnityEngine.SceneManagement;

//</d> Загрузка сцен
public class LoadingManager : MonoBehaviour
{
    private static LoadingManager instance;
    /// <summary>
    /// Created lazily on first access and kept across scene loads, like FlurryEvents.Instance.
    /// </summary>
    public static LoadingManager Instance
    {
        get
        {
            if (instance == null)
            {
                GameObject pgo = new GameObject("LoadingManager");
                pgo.AddComponent<LoadingManager>();
                instance = pgo.GetComponent<LoadingManager>();
                DontDestroyOnLoad(pgo);
            }
            return instance;
        }
    }

    public void LoadSceneAsync(string sceneName)
    {
        SceneManager.LoadSceneAsync(sceneName);
    }
}
