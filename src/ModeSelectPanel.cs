/*
 * Handles the buttons of the mode selection window. Awake finds the menu or in-game UI object and
 * takes its UI_States and its MissionsPanel, even when that panel is inactive. Free mode goes
 * straight to PlayMission with index 100. Mission mode opens the mission list through UI_States,
 * and closing the window also goes through UI_States.
 */
using UnityEngine;

public class ModeSelectPanel : MonoBehaviour
{
    private UI_States uiStates;
    private MissionsPanel missionsPanel;

    void Awake()
    {
        MenuManager myMenuManager = FindObjectOfType<MenuManager>();
        if (myMenuManager != null)
        {
            uiStates = myMenuManager.gameObject.GetComponent<UI_States>();

            missionsPanel = myMenuManager.GetComponentInChildren<MissionsPanel>(true);
        }
        else
        {
            UI_Game myUIGame = FindObjectOfType<UI_Game>();
            if (myUIGame != null)
            {
                uiStates = myUIGame.gameObject.GetComponent<UI_States>();
                missionsPanel = myUIGame.GetComponentInChildren<MissionsPanel>(true);
            }
            else
            {
                Debug.Log("Не могу найти на сцену скрипт наследующий интерфейс UI_States");
            }
        }
    }


    //</d> Выбор режима остроув
    // метод выбора режима остров
    public void SelectFreeMode()
    {
        // The value 100 makes PlayMission load the game without checking any unlock flag.
        missionsPanel.PlayMission(100);
    }
    // метод выбора режима миссии
    public void SelectMissionMode()
    {
        uiStates.OpenMissions();
    }
    // метод закытия выбора режима
    public void CloseModeSelect()
    {
        uiStates.CloseModeSelect();
    }

}
