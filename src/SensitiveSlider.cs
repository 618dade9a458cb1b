/*
 * Binds a slider to the look sensitivity of the first-person controller. The value is loaded from
 * PlayerPrefs on Awake, with a default of 0.5, and saved when the object is destroyed.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Characters.FirstPerson;

public class SensitiveSlider : MonoBehaviour {

    [SerializeField]
    RigidbodyFirstPersonController playerController;
    [SerializeField]
    Slider toggle;

    void Awake()
    {
        LoadPrefs();
    }

    public void LoadPrefs()
    {
        toggle.value = PlayerPrefs.GetFloat("sensitive", 0.5f);
        // Sends the loaded value to the controller right away.
        ChangeValue();
    }

    void OnDestroy()
    {
        //сохраняем
        PlayerPrefs.SetFloat("sensitive", toggle.value);
    }

    public void ChangeValue()
    {
        playerController.ChangeSensitive(toggle.value);
    }	
}
