/*
 * Debug buttons that rewrite saved progress in PlayerPrefs and reload the active scene through
 * LoadingManager, so panels such as MissionsPanel read the changed values again.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class CheatGUI : MonoBehaviour
{
  void Awake()
  {
  }

	//</d> Кнопка Reset
    public void Reset()
    {
        PlayerPrefs.DeleteAll();
       LoadingManager.Instance.LoadSceneAsync(SceneManager.GetActiveScene().name);
    }

	//</d> Кнопка Restart
    IEnumerator RestartAfterPause()
    {
        yield return new WaitForSeconds(1.0f);
        LoadingManager.Instance.LoadSceneAsync(SceneManager.GetActiveScene().name);
    }

	//</d> Кнопка Unlock Level
    public void UnlockLevels()
    {
        // Writes 1 to the keys mission0 through mission19, which is the value MissionsPanel treats
        // as unlocked.
        for (int i = 0; i < 20; i++)
        {
            PlayerPrefs.SetInt("mission"+i, 1);
        }
    }

}
