/*
 * Runs the shop's skin and recipe slots from PlayerPrefs. Ownership, the selected skin, bought
 * recipes and money are all read from and written to prefs. Every buy or select call ends by
 * redrawing all slots so the buttons follow the new state, and OnEnable redraws as well. Slot ids
 * index the skins and receipts arrays directly.
 */
using System;
using UnityEngine;

/// <summary>
/// Skins and recipes for sale; what is owned, selected and paid is kept in the prefs.
/// </summary>
public class ShopManager : MonoBehaviour
{
    [Serializable]
    public struct Skin
    {
        public string name;
        public Sprite icon;
        public int cost;
    }

    [Serializable]
    public struct Receipt
    {
        public string name;
        public Sprite icon;
        public int cost;
        public int reward;
        // The mission that opens the recipe.
        public int mission;
    }

    [SerializeField]
    Skin[] skins;
    [SerializeField]
    SkinSlot[] skinSlots;
    [SerializeField]
    Receipt[] receipts;
    [SerializeField]
    ReceiptSlot[] receiptSlots;

    void OnEnable()
    {
        UpdateSlots();
    }

    bool IsSkinOwned(int id)
    {
        // A stored flag of 1 or a cost of 0 counts as owned. For example, Chef at cost 0 is owned
        // with no pref stored.
        return PlayerPrefs.GetInt("skin" + id, 0) == 1 || skins[id].cost == 0;
    }

    bool IsReceiptLocked(int id)
    {
        // Read as the mission list reads it: the first mission is always open.
        int mission = receipts[id].mission;
        // Mission 0 defaults to 1, so it is open with no key. Any other mission needs its stored
        // value to be at least 1. For example, Burger's mission 1 with no "mission1" key reads 0
        // and stays locked.
        return PlayerPrefs.GetInt("mission" + mission, mission == 0 ? 1 : 0) < 1;
    }

    bool IsReceiptBought(int id)
    {
        return PlayerPrefs.GetInt("receipt" + id, 0) == 1;
    }

    void UpdateSlots()
    {
        foreach (SkinSlot slot in skinSlots)
        {
            Skin skin = skins[slot.id];
            slot.Initialize(this, skin.icon, skin.name, skin.cost);

            bool owned = IsSkinOwned(slot.id);
            slot.BuyButton(!owned);
            slot.RewardButton(!owned);
            // The select button shows only for owned skins other than the selected one. The "skin"
            // key defaults to 0, so skin 0 counts as selected while nothing is stored.
            slot.SelectButton(owned && PlayerPrefs.GetInt("skin", 0) != slot.id);
        }

        foreach (ReceiptSlot slot in receiptSlots)
        {
            Receipt receipt = receipts[slot.id];
            slot.Initialize(this, receipt.icon, receipt.name, receipt.cost, receipt.reward);

            bool locked = IsReceiptLocked(slot.id);
            slot.LockObj(locked);
            // The text shows the mission number as stored, for example "NEED LEVEL 1" for Burger.
            if (locked) slot.ShowUnlockText("NEED LEVEL " + receipt.mission);
            else slot.ShowCost(receipt.cost.ToString());

            bool canBuy = !locked && !IsReceiptBought(slot.id);
            slot.BuyButton(canBuy);
            slot.RewardButton(canBuy);
        }
    }

    // Takes the cost from the money when there is enough.
    bool Pay(int cost)
    {
        int money = PlayerPrefs.GetInt("money", 0);
        // Money defaults to 0, and an equal amount is enough: 100 against a cost of 100 leaves 0.
        if (money < cost) return false;

        PlayerPrefs.SetInt("money", money - cost);
        return true;
    }

    public void BuyItem(int id, bool reward)
    {
        // The reward path skips Pay. Because && short-circuits, money is taken only for a skin not
        // yet owned.
        if (!IsSkinOwned(id) && (reward || Pay(skins[id].cost)))
        {
            PlayerPrefs.SetInt("skin" + id, 1);
        }
        UpdateSlots();
    }

    public void SelectItem(int id)
    {
        if (IsSkinOwned(id))
        {
            PlayerPrefs.SetInt("skin", id);
        }
        UpdateSlots();
    }

    public void BuyReceipt(int id, bool isReward)
    {
        // Pay comes last, so money is never taken for a locked or already bought recipe.
        if (!IsReceiptLocked(id) && !IsReceiptBought(id) && (isReward || Pay(receipts[id].cost)))
        {
            PlayerPrefs.SetInt("receipt" + id, 1);
        }
        UpdateSlots();
    }
}
