/*
 * Plays the game scene through text commands and checks orders, the recipe screen, UI states and
 * the recipe list. xUnit builds a new instance for each fact, so the constructor's FreeMode setup
 * runs before every test.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using static Play;

public class GameTests
{
    public GameTests() => FreeMode();

    [Fact]
    public void OrdersCountDownAndExpire()
    {
        // Order buttons appear in recipe-list order, burger first and cola second.
        Assert.Equal("burger", Sprite("OrderButton(Clone)#1/Icon"));
        Assert.Equal("cola", Sprite("OrderButton(Clone)#2/Icon"));
        Run("wait 15");
        // Burger's order time is 90 seconds, so after 15 seconds 75 remain.
        Assert.Equal("75 seconds", Text("OrderButton(Clone)#1/Timer"));
        // Cola's order time is 30 seconds, so after 15 seconds half is left.
        Assert.Equal(0.5f, Find("OrderButton(Clone)#2/Bar").GetComponent<Image>().fillAmount, 2);

        // The cola order runs out; the next recipe, the first again, takes its place.
        Run("wait 20");
        // After 35 seconds in all, cola ran out at 30. The recipe index passed the end, where
        // GetName returns "", and wrapped to burger. Burger #1 still has 55 seconds, so two orders
        // remain.
        Assert.Equal(2, Find("Orders").transform.childCount);
        Assert.Equal("burger", Sprite("OrderButton(Clone)#2/Icon"));
    }

    [Fact]
    public void OrderButtonOpensTheRecipe()
    {
        // After 9 of burger's 90 seconds, 81 seconds remain, which gives a bar of 0.9.
        Run("wait 9", "click OrderButton(Clone)#1 ShowReceipt");
        Assert.Equal("HelpButton", LastEvent());
        Assert.False(Active("UI/HUD"));
        Assert.Equal("Burger", Text("Receipt/Name"));
        Assert.Equal("burger", Sprite("Receipt/Dish"));
        Assert.Equal("servingtable", Sprite("Receipt/Tool"));
        Assert.Equal("81 seconds", Text("Receipt/Time"));
        Assert.Equal(0.9f, Find("Receipt/Bar").GetComponent<Image>().fillAmount, 2);
        // Burger is made of bun, friedcutlet and tomato. Bun needs no tool, so Row1's ToolBack is
        // hidden. Fried cutlet shows as cutlet at the stove. With three parts, Row4 stays hidden.
        Assert.Equal("bun", Sprite("Row1/Icon"));
        Assert.False(Active("Row1/ToolBack"));
        // An intermediate ingredient shows what it is made of, at its tool.
        Assert.Equal("cutlet", Sprite("Row2/Icon"));
        Assert.Equal("stove", Sprite("Row2/ToolBack/ToolIcon"));
        Assert.False(Active("Receipt/Row4"));
    }

    [Fact]
    public void EachUiStateShowsExactlyItsPanels()
    {
        string[] panels = { "HUD", "Receipt", "Pause", "WinLose", "Missions", "Shop", "ModeSelect" };
        // Each pair is a UI method and the one panel expected to be shown after it; in the game,
        // closing mode select returns to the shop.
        foreach (var (method, shown) in new[] { ("Pause", "Pause"), ("WinLose", "WinLose"), ("OpenShop", "Shop"), ("OpenModeSelect", "ModeSelect"),
            ("CloseModeSelect", "Shop"), ("OpenMissions", "Missions"), ("CloseMissions", "ModeSelect"), ("Receipt", "Receipt"), ("Game", "HUD") })
        {
            Run("click UI " + method);
            foreach (string panel in panels) Assert.Equal(panel == shown, Active("UI/" + panel));
        }

        // The mode select and missions panels work inside the Game UI too.
        Run("click UI OpenModeSelect", "click ModeSelect SelectMissionMode");
        Assert.Equal("2", Text("MissionSlot(Clone)#2/Level"));
        Run("click Missions CloseMissions");
        Assert.True(Active("UI/ModeSelect"));

        // CloseShop is expected to restore the time scale from 0 to 1 and load the Menu scene.
        Time.timeScale = 0;
        Run("click UI CloseShop");
        Assert.Equal(1, Time.timeScale);
        Assert.Equal("Menu", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void RecipeListGivesNamesAndEmptyPastTheEnd()
    {
        DB_Helper recipes = ScriptableObject.CreateInstance<DB_Helper>();
        recipes.recipesNames = new[] { "burger", "cola" };
        Assert.Equal("cola", recipes.GetName(1));
        // An index past the end gives "", which is the value OrderManager watches for to start the
        // recipes again.
        Assert.Equal("", recipes.GetName(2));
    }
}
