/*
 * Shows one skin's icon, name and cost, exposes toggles for its buy, select and reward-buy
 * buttons, and forwards purchases and selections for its id to the shop manager.
 */
using UnityEngine;
using UnityEngine.UI;

public class SkinSlot : MonoBehaviour 
{
	/// <summary>
	/// The id is not set by Initialize and is the key passed to the shop on every buy and select.
	/// </summary>
	public int id;

	[SerializeField]
	private ShopManager shop;

	[SerializeField]
	private Image skinIcon;
	[SerializeField]
	private Text nameText;
	[SerializeField]
	private Text costText;
	[SerializeField]
	private GameObject buyButton;
	[SerializeField]
	private GameObject selectButton;
	[SerializeField]
	private GameObject buyWithRewardButton;

	/// <summary>
	/// Initialize the skin slot
	/// </summary>
	public void Initialize(ShopManager _shop, Sprite icon, string _name, int cost)
	{
		shop = _shop;
		skinIcon.sprite = icon;
		nameText.text = _name;

		costText.text = cost.ToString();
	}

	public void BuyButton(bool On)
	{
		buyButton.SetActive(On);
	}

	public void SelectButton(bool On)
	{
		selectButton.SetActive(On);
	}

	public void RewardButton(bool On)
	{
		buyWithRewardButton.SetActive(On);
	}

	/// <summary>
	/// Makes an order
	/// </summary>
	/// <param name="reward">Whether it's a free order or not</param>
	public void BuyItem(bool reward = false)
	{
		shop.BuyItem(id, reward);
		// The reward event is recorded only for reward purchases, and only after the shop call has
		// returned.
		if (reward)
		{
			FlurryEvents.Instance.StringEvent("Reward Free Skin Earned");
		}
	}

	public void ButtonRewardClick()
	{
		FlurryEvents.Instance.StringEvent("Tap Reward Free Skin");
	}

	public void SelectItem()
	{
		shop.SelectItem(id);
	}
}
