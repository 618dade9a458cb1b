/*
 * Drives the menu through scripted click lines and checks what it shows and saves: opening and
 * closing mode select, the nine-slot mission list built from saved progress, starting a mission or
 * free mode, the cheat panel, and event logging. xUnit builds a new instance for each test, so the
 * constructor restarts the host and opens mode select before every test body.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using static Play;

public class MenuTests
{
    /// <summary>
    /// Opens the mission list from mode select, which spawns the slots the later paths address.
    /// </summary>
    const string Missions = "click ModeSelect SelectMissionMode";

    public MenuTests()
    {
        Host.Start();
        Run("click MenuManager OpenModeSelect");
    }

    [Fact]
    public void PlayOpensModeSelectAndClosingGoesBack()
    {
        Assert.False(Active("MenuManager/MainMenu"));
        Run("click ModeSelect CloseModeSelect");
        Assert.True(Active("MenuManager/MainMenu"));
        Assert.False(Active("MenuManager/ModeSelect"));
    }

    [Fact]
    public void MissionListShowsNineSlotsFromTheSavedProgress()
    {
        // Progress key index n belongs to slot #n+1, so these two prefs unlock slot #3 with two of
        // its three stars while slot #2 stays locked.
        PlayerPrefs.SetInt("mission2", 1);
        PlayerPrefs.SetInt("missionStars2", 2);
        Run(Missions);
        Assert.Equal(9, Find("Slots").transform.childCount);
        for (int i = 1; i <= 9; i++) Assert.Equal(i.ToString(), Text($"MissionSlot(Clone)#{i}/Level"));
        Assert.True(Active("MissionSlot(Clone)#1/Unlock"));
        Assert.Equal(new[] { true, true, false }, new[] { 1, 2, 3 }.Select(s => Active($"MissionSlot(Clone)#3/Unlock/Star{s}")));
        Assert.True(Active("MissionSlot(Clone)#2/Lock"));
        Assert.Equal("NEED LEVEL 3", Text("MissionSlot(Clone)#4/Lock/LockText"));

        Run("click Missions CloseMissions");
        Assert.True(Active("MenuManager/ModeSelect"));
        Assert.False(Active("MenuManager/Missions"));
    }

    [Fact]
    public void OnlyAnUnlockedMissionStartsTheGame()
    {
        // Slot #2 has no saved progress, so clicking it must leave the mission pref unset, which
        // the -1 default reveals, and keep the Menu scene active.
        Run(Missions, "click MissionSlot(Clone)#2 PlayLevel");
        Assert.Equal(-1, PlayerPrefs.GetInt("mission", -1));
        Assert.Equal("Menu", SceneManager.GetActiveScene().name);

        // Slot #1 opens without any progress; it stores its zero-based index 0 and loads the game,
        // shown by the logged event and the OrderManager object.
        Run("click MissionSlot(Clone)#1 PlayLevel");
        Assert.Equal("Start Level 1", LastEvent());
        Assert.Equal(0, PlayerPrefs.GetInt("mission", -1));
        Assert.NotNull(GameObject.Find("OrderManager"));
    }

    [Fact]
    public void FreeModeStartsMissionHundred()
    {
        Run("click ModeSelect SelectFreeMode");
        Assert.Equal(100, PlayerPrefs.GetInt("mission"));
        Assert.NotNull(GameObject.Find("OrderManager"));
    }

    [Fact]
    public void CheatPanelUnlocksLevelsAndResets()
    {
        Run("click Cheats UnlockLevels", Missions);
        for (int i = 1; i <= 9; i++) Assert.True(Active($"MissionSlot(Clone)#{i}/Unlock"));
        // The cheat writes progress keys beyond the nine visible slots.
        Assert.Equal(1, PlayerPrefs.GetInt("mission19"));

        Run("click Cheats Reset");
        Assert.Equal(0, PlayerPrefs.GetInt("mission5"));
        Assert.True(Active("MenuManager/MainMenu"));
    }

    [Fact]
    public void FlurryEventsReachTheWrapperAndTheLog()
    {
        string log = Output(() =>
        {
            FlurryEvents.Instance.StringEvent("Win");
            FlurryEvents.Instance.StringKeyEvent("level", "2");
            FlurryEvents.Instance.StringKeyValueEvent("Lose", "level", "3");
        });
        // The wrapper is a shared instance whose list can already hold earlier events, so only the
        // last three are compared; keys and values are joined with a comma and a space.
        Assert.Equal(new[] { "Win", "level, 2", "Lose, level, 3" }, AndroidFlurryAgentWrapper.Instance.events.TakeLast(3));
        Assert.Contains("Flurry event:</b> Win<", log);
        Assert.Contains("Flurry event:</b> Lose, level, 3<", log);
    }
}
