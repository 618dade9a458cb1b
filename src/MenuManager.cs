/*
 * Switches the menu scene's three panels as a chain, from main menu to mode select to missions and
 * back. Each method hides the current panel and shows its neighbour. It is the UI_States switcher
 * for the menu's mode select and missions panels.
 */
using UnityEngine;

//</d> Переключение экранов меню
public class MenuManager : MonoBehaviour, UI_States
{
    [SerializeField]
    GameObject mainMenuPanel;
    [SerializeField]
    GameObject modeSelectPanel;
    [SerializeField]
    GameObject missionsPanel;

    //</d> Кнопка Play
    public void OpenModeSelect()
    {
        mainMenuPanel.SetActive(false);
        modeSelectPanel.SetActive(true);
    }

    public void CloseModeSelect()
    {
        modeSelectPanel.SetActive(false);
        mainMenuPanel.SetActive(true);
    }

    public void OpenMissions()
    {
        modeSelectPanel.SetActive(false);
        missionsPanel.SetActive(true);
    }

    public void CloseMissions()
    {
        missionsPanel.SetActive(false);
        modeSelectPanel.SetActive(true);
    }
}
