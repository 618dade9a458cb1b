/*
 * Exercises the in-game shop and two small UI pieces: buying, rewarding and selecting skins,
 * unlocking and buying recipes, tab switching, mouse sensitivity, floating text and upgrade slots.
 * Most tests enter free mode with prefs saved before the menu runs, then click through the shop
 * and read money and flags back from PlayerPrefs. The last two tests build their objects directly
 * with the Scenes helpers and check the components without the menu.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Characters.FirstPerson;
using Xunit;
using static Play;
using static Scenes;

public class ShopTests
{
    /// <summary>
    /// Reads 0 when no money has been saved.
    /// </summary>
    static int Money => PlayerPrefs.GetInt("money");

    [Fact]
    public void SkinsAreBoughtRewardedAndSelected()
    {
        FreeMode(() => PlayerPrefs.SetInt("money", 150));
        Run("click UI OpenShop");
        Assert.False(Active("Skin0/Select"));
        Assert.True(Active("Skin1/Buy"));

        // A plain buy of Skin2 leaves money at 150, while Skin1 then takes 100, leaving 50.
        Run("click Skin2 BuyItem");
        Assert.Equal(150, Money);
        Run("click Skin1 BuyItem");
        Assert.Equal(50, Money);
        Assert.False(Active("Skin1/Buy"));
        Assert.True(Active("Skin1/Select"));

        // The trailing true takes the reward path, which grants the skin without spending money
        // and logs an event.
        Run("click Skin2 BuyItem true");
        Assert.Equal("Reward Free Skin Earned", LastEvent());
        Assert.Equal(50, Money);
        Assert.True(Active("Skin2/Select"));

        // Selecting Skin1 stores its index and hides its own Select button, while Skin0's Select
        // button reappears.
        Run("click Skin1 SelectItem");
        Assert.Equal(1, PlayerPrefs.GetInt("skin"));
        Assert.False(Active("Skin1/Select"));
        Assert.True(Active("Skin0/Select"));
    }

    [Fact]
    public void RecipesOpenWithTheirMissionAndAreBought()
    {
        FreeMode(() => PlayerPrefs.SetInt("money", 60));
        Run("click UI OpenShop", "click RecipesTab UseButton");
        Assert.True(Active("Recipe1/Lock"));
        Assert.Equal("NEED LEVEL 1", Text("Recipe1/Unlock"));
        Assert.False(Active("Recipe1/Buy"));

        // A rewarded buy of the still-locked Recipe1 stores nothing, while Recipe0 costs 50,
        // taking 60 down to 10.
        Run("click Recipe1 BuyReceipt true", "click Recipe0 BuyReceipt");
        Assert.Equal(0, PlayerPrefs.GetInt("receipt1"));
        Assert.Equal(10, Money);
        Assert.False(Active("Recipe0/Buy"));

        PlayerPrefs.SetInt("mission1", 1);
        // Progress is set outside the shop, so the shop is left and reopened to rebuild the recipe
        // slots against it.
        Run("click UI Game", "click UI OpenShop");
        Assert.Equal("200", Text("Recipe1/Cost"));
        Run("click Recipe1 BuyReceipt true");
        Assert.Equal("Reward Free Receipt Earned", LastEvent());
        Assert.Equal(1, PlayerPrefs.GetInt("receipt1"));
        Assert.False(Active("Recipe1/Reward"));
    }

    [Fact]
    public void ShopTabsShowOneTabAtATime()
    {
        FreeMode();
        Run("click UI OpenShop");
        Assert.False(Active("Tabs/UpgradesTab"));
        // Skins is the tab open when the shop first appears, and its tab button uses the on
        // sprite.
        Assert.Equal(new[] { false, true, false }, new[] { "Upgrades", "Skins", "Recipes" }.Select(t => Active("Shop/" + t)));
        Assert.Equal("tab_on", Sprite("SkinsTab"));

        Run("click RecipesTab UseButton");
        Assert.Equal(new[] { false, false, true }, new[] { "Upgrades", "Skins", "Recipes" }.Select(t => Active("Shop/" + t)));
        Assert.Equal("tab_off", Sprite("SkinsTab"));
    }

    [Fact]
    public void SensitivityIsLoadedAppliedAndSaved()
    {
        FreeMode();
        Assert.Equal(0.5f, Find("Player").GetComponent<RigidbodyFirstPersonController>().sensitivity);

        // FreeMode restarts the host, so the player is found again to read the saved 0.3; the
        // first call showed that 0.5 is used when nothing is saved.
        FreeMode(() => PlayerPrefs.SetFloat("sensitive", 0.3f));
        var player = Find("Player").GetComponent<RigidbodyFirstPersonController>();
        Assert.Equal(0.3f, player.sensitivity);
        Run("click UI Pause", "click Sensitivity ChangeValue 0.8");
        Assert.Equal(0.8f, player.sensitivity);
        // The controller took the new value at once, and the saved pref is checked after the shop
        // closes.
        Run("click UI CloseShop");
        Assert.Equal(0.8f, PlayerPrefs.GetFloat("sensitive"));
    }

    [Fact]
    public void FloatingTextRisesAndGoes()
    {
        Host.Start();
        GameObject go = Obj("FloatingText", null);
        Text label = Label("Label", go);
        // Add sets the named fields; setting isRed then recolours the label at once, red when true
        // and green when false.
        var floating = Add<FloatingText>(go, "text", "+10", "speed", 2f, "lifetime", 1f);
        floating.isRed = true;
        Assert.Equal(Color.red, label.color);
        floating.isRed = false;
        Assert.Equal(Color.green, label.color);

        // At speed 2 for 0.5 seconds the text rises 2 × 0.5 = 1 unit; after another second it has
        // outlived its 1-second lifetime and is destroyed, which Unity's overloaded == reports as
        // null.
        Run("wait 0.5");
        Assert.Equal("+10", label.text);
        Assert.Equal(1f, go.transform.position.y, 3);
        Run("wait 1");
        Assert.True(go == null);
    }

    [Fact]
    public void UpgradeSlotShowsItsLevel()
    {
        GameObject go = Obj("Upgrade", null);
        Image[] segments = { Img("S1", go), Img("S2", go), Img("S3", go) };
        var slot = Add<UpgradeSlot>(go, "upgradeName", Label("Name", go), "upgradeDescriptionText", Label("Description", go), "costText", Label("Cost", go),
            "moneySymbol", Obj("Money", go), "segments", segments, "activeSegment", Icon("on"), "notActiveSegment", Icon("off"));
        // Initialize gives the name, the description prefix and the suffix; SetSlot(2, 150, 5)
        // fills two of the three segments, shows a cost of 150 and builds "Speed +5%".
        slot.Initialize("Speed", "Speed +", "%");
        slot.SetSlot(2, 150, 5);
        Assert.Equal("Speed", Text("Upgrade/Name"));
        Assert.Equal("Speed +5%", Text("Upgrade/Description"));
        Assert.Equal("150", Text("Upgrade/Cost"));
        Assert.True(Active("Upgrade/Money"));
        Assert.Equal(new[] { "on", "on", "off" }, segments.Select(s => s.sprite.name));

        // At level 3 with a cost of 0, the cost text and the money symbol are hidden.
        slot.SetSlot(3, 0, 10);
        Assert.False(Active("Upgrade/Cost"));
        Assert.False(Active("Upgrade/Money"));
    }
}
