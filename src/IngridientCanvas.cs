/*
 * Draws a bin's or tool's icon and its item slots. Initialize must run first: it sets how many
 * slots are used, which must not exceed the slots array. UpdateCanvas touches only those slots,
 * looking up each icon by item name and leaving null past the end of the list.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The icon over a bin or tool, with slots for the items in it.
/// </summary>
public class IngridientCanvas : MonoBehaviour
{
    [SerializeField]
    Image icon;
    [SerializeField]
    Image[] slots;

    private int slotsCount;

    public void Initialize(Sprite _icon, int _slotsCount, bool showIcon)
    {
        icon.sprite = _icon;
        icon.gameObject.SetActive(showIcon);

        slotsCount = _slotsCount;
        for (int i = 0; i < slots.Length; i++)
        {
            slots[i].gameObject.SetActive(i < slotsCount);
        }
    }

    public void UpdateCanvas(List<string> items, bool showSlots)
    {
        for (int i = 0; i < slotsCount; i++)
        {
            slots[i].sprite = (items != null && i < items.Count) ? ItemsDB.Instance.GetIngridientSprite(items[i]) : null;
            slots[i].gameObject.SetActive(showSlots);
        }
    }
}
