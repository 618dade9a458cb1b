// What the scene files would hold: the objects of "Menu" and "Game", their scripts with the values
// of their [SerializeField] fields, prefabs (under an inactive holder) and assets. Sprites, clips
// and the recipe list are blank named placeholders.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Characters.FirstPerson;

/// <summary>
/// Builds the scenes' objects on the fly. Every helper works through Obj and Add, so a scene is a
/// plain object tree whose scripts get their serialized fields set by reflection before the root is
/// activated.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// The object gets its own active flag, and a null parent leaves it at the root. An inactive
    /// object hides its whole subtree, and Host.Find matches only objects active in the hierarchy,
    /// so templates under the inactive Prefabs holders are never found by name.
    /// </summary>
    public static GameObject Obj(string name, GameObject parent, bool active = true)
    {
        var go = new GameObject(name);
        go.transform.SetParent(parent?.transform, false);
        go.SetActive(active);
        return go;
    }

    // Adds a script and sets its fields, given as name, value, name, value...
    public static T Add<T>(GameObject go, params object[] fields) where T : Component, new()
    {
        // The fields come in name and value pairs, so an odd count fails on fields[i + 1].
        // GetField includes non-public instance fields, which lets private [SerializeField] fields
        // be set. A misspelled name returns null and fails on SetValue.
        T script = go.AddComponent<T>();
        for (int i = 0; i < fields.Length; i += 2)
            typeof(T).GetField((string)fields[i], BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(script, fields[i + 1]);
        return script;
    }

    public static Text Label(string name, GameObject parent) => Add<Text>(Obj(name, parent));
    public static Image Img(string name, GameObject parent) => Add<Image>(Obj(name, parent));
    /// <summary>
    /// The sprite carries only its name; Host.Show and the tests identify images by that name.
    /// </summary>
    public static Sprite Icon(string name) => new Sprite { name = name };

    /// <summary>
    /// The root starts inactive so no script wakes while its fields are still being set. Host.Run
    /// activates the returned root once the whole tree is wired.
    /// </summary>
    public static GameObject Menu()
    {
        GameObject root = Obj("Menu", null, false), prefabs = Obj("Prefabs", root, false);
        GameObject ui = Obj("MenuManager", root);
        // Only MainMenu starts shown; MenuManager moves between the three panels.
        GameObject mainMenu = Obj("MainMenu", ui), modeSelect = Obj("ModeSelect", ui, false), missions = Obj("Missions", ui, false);
        Add<MenuManager>(ui, "mainMenuPanel", mainMenu, "modeSelectPanel", modeSelect, "missionsPanel", missions);
        Add<ModeSelectPanel>(modeSelect);
        MissionList(missions, prefabs);
        Add<CheatGUI>(Obj("Cheats", ui));
        return root;
    }

    /// <summary>
    /// Both scenes use this mission list. The three stars sit under Unlock, so hiding Unlock also
    /// hides them.
    /// </summary>
    static void MissionList(GameObject panel, GameObject prefabs)
    {
        GameObject slot = Obj("MissionSlot", prefabs);
        GameObject locked = Obj("Lock", slot), unlocked = Obj("Unlock", slot);
        Add<MissionSlot>(slot, "levelIndexText", Label("Level", slot), "lockObjects", new[] { locked }, "unlockObjects", new[] { unlocked },
            "lockText", Label("LockText", locked), "activeStars", new[] { Obj("Star1", unlocked), Obj("Star2", unlocked), Obj("Star3", unlocked) });
        // The slot under the inactive Prefabs holder serves as the template, and Slots is the
        // parent given for the mission slots.
        Add<MissionsPanel>(panel, "missionSlotPrefab", slot, "missionsRoot", Obj("Slots", panel));
    }

    public static GameObject Game()
    {
        // Items are built as tuples. The made-of string is split on spaces, so "" gives an empty
        // list and "bun friedcutlet tomato" gives three names. The object name is the public name
        // (for example "Fried cutlet"). The tools stove and servingtable are items too, so their
        // icons resolve by name.
        GameObject root = Obj("Game", null, false), prefabs = Obj("Prefabs", root, false);

        // Items: name, public name, tool, order time, what it is made of.
        var items = new[] {
            ("bun", "Bun", "", 0f, ""), ("cutlet", "Cutlet", "", 0f, ""), ("friedcutlet", "Fried cutlet", "stove", 0f, "cutlet"),
            ("tomato", "Tomato", "", 0f, ""), ("burger", "Burger", "servingtable", 90f, "bun friedcutlet tomato"),
            ("cola", "Cola", "", 30f, ""), ("stove", "Stove", "", 0f, ""), ("servingtable", "Serving table", "", 0f, "") }
            .Select(i => Add<Ingridient>(Obj(i.Item2, prefabs), "_name", i.Item1, "publicName", i.Item2, "icon", Icon(i.Item1), "instrument", i.Item3,
                "orderTime", i.Item4, "receipt", i.Item5.Split(' ', StringSplitOptions.RemoveEmptyEntries).ToList()).gameObject);
        // items is a lazy query, and this single enumeration is what creates its prefabs.
        // Enumerating it again would build a second set.
        Add<ItemsDB>(Obj("ItemsDB", root), "items", items.ToArray());

        GameObject player = Obj("Player", root);
        var controller = Add<RigidbodyFirstPersonController>(player);
        // The held item is parented to the Hands child of the player.
        Add<PlayerController>(player, "hands", Obj("Hands", player).transform);

        // The UI's panels, in the order of UI_Game.State; the game state's HUD shows at start.
        GameObject ui = Obj("UI", root);
        // The panel index must match UI_Game.State, because the cast below pairs them. For
        // example, index 5 is Shop. Only index 0, the HUD, starts active.
        GameObject[] panels = new[] { "HUD", "Receipt", "Pause", "WinLose", "Missions", "Shop", "ModeSelect" }.Select((n, i) => Obj(n, ui, i == 0)).ToArray();
        GameObject receipt = panels[1], shop = panels[5];

        GameObject sensitivity = Obj("Sensitivity", panels[2]);
        // The Slider on the same object lets Host's click with an argument set slider.value before
        // the method runs.
        var slider = Add<SensitiveSlider>(sensitivity, "playerController", controller, "toggle", Add<Slider>(sensitivity));
        var uiGame = Add<UI_Game>(ui, "panels", panels.Select((g, i) => new UI_Game.Panel { obj = new[] { g }, state = (UI_Game.State)i }).ToArray(), "sensSlider", slider);

        // There are four rows, Row1 to Row4. Each row's tool icon sits under ToolBack, so hiding
        // ToolBack hides the tool icon for an ingredient that needs no tool.
        var receiptPanel = Add<ReceiptPanel>(receipt, "orderImage", Img("Dish", receipt), "orderMainInstrumentImage", Img("Tool", receipt), "orderName", Label("Name", receipt),
            "bar", Img("Bar", receipt), "barText", Label("Time", receipt), "ingridients", Enumerable.Range(1, 4).Select(i =>
            {
                GameObject row = Obj("Row" + i, receipt), back = Obj("ToolBack", row);
                return Add<UI_ReceiptIngridient>(row, "icon", Img("Icon", row), "instrumentIcon", Img("ToolIcon", back), "instrumentBack", back);
            }).ToArray());

        // The game UI gets its own mission list and mode select, built the same way as in the
        // menu.
        MissionList(panels[4], prefabs);
        Add<ModeSelectPanel>(panels[6]);

        // Each tab's image doubles as its button.
        ShopTabButton TabButton(Image image) => Add<ShopTabButton>(image.gameObject, "buttonImage", image);
        GameObject tabs = Obj("Tabs", shop), skins = Obj("Skins", shop), recipes = Obj("Recipes", shop);
        // Each tab pairs a button name with its content object. Only the Upgrades tab is disabled.
        Add<ShopTopPanelSwitcher>(tabs, "activatedImage", Icon("tab_on"), "notActivatedImage", Icon("tab_off"), "tabs", new[] { ("UpgradesTab", Obj("Upgrades", shop)), ("SkinsTab", skins), ("RecipesTab", recipes) }
            .Select(t => new ShopTopPanelSwitcher.Tab { button = TabButton(Img(t.Item1, tabs)), TabGameObjects = new[] { t.Item2 }, isEnabled = t.Item1 != "UpgradesTab" }).ToArray());
        // Chef costs 0, which ShopManager counts as owned without any stored pref. Slot ids index
        // the skins and receipts arrays, so there are three skin slots for three skins and two
        // recipe slots for two recipes. Cola is tied to mission 0 and Burger to mission 1.
        Add<ShopManager>(shop,
            "skins", new[] { ("Chef", 0), ("Cowboy", 100), ("Pirate", 300) }.Select(s => new ShopManager.Skin { name = s.Item1, icon = Icon(s.Item1.ToLower()), cost = s.Item2 }).ToArray(),
            "skinSlots", Enumerable.Range(0, 3).Select(i =>
            {
                GameObject s = Obj("Skin" + i, skins);
                return Add<SkinSlot>(s, "id", i, "skinIcon", Img("Icon", s), "nameText", Label("Name", s), "costText", Label("Cost", s),
                    "buyButton", Obj("Buy", s), "selectButton", Obj("Select", s), "buyWithRewardButton", Obj("Reward", s));
            }).ToArray(),
            "receipts", new[] { new ShopManager.Receipt { name = "Cola", icon = Icon("cola"), cost = 50, reward = 10, mission = 0 },
                new ShopManager.Receipt { name = "Burger", icon = Icon("burger"), cost = 200, reward = 40, mission = 1 } },
            "receiptSlots", Enumerable.Range(0, 2).Select(i =>
            {
                GameObject r = Obj("Recipe" + i, recipes);
                return Add<ReceiptSlot>(r, "id", i, "receiptIcon", Img("Icon", r), "nameText", Label("Name", r), "rewardText", Label("Award", r), "costText", Label("Cost", r),
                    "unlockText", Label("Unlock", r), "buyButton", Obj("Buy", r), "buyWithRewardButton", Obj("Reward", r), "lockObj", Obj("Lock", r));
            }).ToArray());

        Add<GameManager>(Obj("GameManager", root), "ui", uiGame, "receiptPanel", receiptPanel);

        GameObject button = Obj("OrderButton", prefabs);
        DB_Helper recipesList = ScriptableObject.CreateInstance<DB_Helper>();
        recipesList.recipesNames = new[] { "burger", "cola" };
        // Orders follow the recipe list's order, burger then cola, two at a time. Their buttons go
        // under Orders inside the HUD, so they show only in the HUD state.
        var orders = Add<OrderManager>(Obj("OrderManager", root), "db", recipesList, "ordersCount", 2, "ordersRoot", Obj("Orders", panels[0]).transform,
            "orderButtonPrefab", Add<OrderButton>(button, "orderImage", Img("Icon", button), "bar", Img("Bar", button), "timerText", Label("Timer", button)));

        GameObject audio = Obj("AudioManager", root);
        // AudioManager.PlaySound picks clips by name, so the trash and wrongorder sounds resolve
        // to these two.
        Add<AudioManager>(audio, "source", Add<AudioSource>(audio), "clips", new[] { new AudioClip { name = "wrongorder" }, new AudioClip { name = "trash" } });

        foreach (string item in new[] { "Bun", "Cutlet", "Tomato", "Cola" })
            Add<Storage>(Obj("StorageOf_" + item.ToLower(), root), "ingridientName", item);
        Add<Trash>(Obj("Trash", root), "trashSound", "trash");
        Add<OrderTable>(Obj("OrderTable", root), "orderManager", orders);
        return root;
    }
}
