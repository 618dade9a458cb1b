/// <summary>
/// Screen switcher of a scene's UI (MenuManager in the menu, UI_Game in the game), used by the mode
/// select and missions panels.
/// </summary>
public interface UI_States
{
    void OpenMissions();
    void CloseMissions();
    void CloseModeSelect();
}
