/*
 * One recipe entry in the shop. ShopManager fills it through Initialize and then sets what is
 * visible: the lock overlay, the cost or unlock text, and the buy and reward buttons. Purchases go
 * back to ShopManager with this slot's id, which Initialize does not set.
 */
using UnityEngine;
using UnityEngine.UI;

public class ReceiptSlot : MonoBehaviour
{
	public int id;
    [SerializeField]
    private ShopManager shop;

    [SerializeField]
    Image receiptIcon;
    [SerializeField]
    Text nameText;
    [SerializeField]
    Text rewardText;
    [SerializeField]
    Text costText;
    [SerializeField]
    Text unlockText;

    [SerializeField]
    private GameObject buyButton;
    [SerializeField]
    private GameObject buyWithRewardButton;

    [SerializeField]
    GameObject lockObj;

    public void Initialize(ShopManager _shop, Sprite icon, string _name, int cost, int reward)
    {
        shop = _shop;

        receiptIcon.sprite = icon;
        nameText.text = _name;
        costText.text = cost.ToString();
        // The reward number is appended right after the colon, with no space.
        rewardText.text = "Award for this recipe:" + reward;
    }

    public void LockObj(bool On)
    {
        lockObj.SetActive(On);
    }

    public void ShowCost(string text)
    {
        // ShowCost and ShowUnlockText exclude each other: each one shows its own text and hides
        // the other.
        costText.text = text;

        costText.gameObject.SetActive(true);
        unlockText.gameObject.SetActive(false);
    }

    public void ShowUnlockText(string text)
    {
        costText.gameObject.SetActive(false);

        unlockText.text = text;
        unlockText.gameObject.SetActive(true);
    }

    public void BuyButton(bool On)
    {
        buyButton.SetActive(On);
    }

    public void RewardButton(bool On)
    {
        buyWithRewardButton.SetActive(On);
    }

    public void BuyReceipt(bool isReward = false)
    {
        // The purchase is passed on first. Only a reward purchase then sends the earned event,
        // whatever ShopManager did with the request.
        shop.BuyReceipt(id, isReward);

        if (isReward)
        {
            FlurryEvents.Instance.StringEvent("Reward Free Receipt Earned");
        }
    }

    public void ButtonReward()
    {
        // Only sends an analytics event and buys nothing.
        FlurryEvents.Instance.StringEvent("Tap Reward Free Receipt");
    }
}
