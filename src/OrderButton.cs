/*
 * Button for one pending order. Initialize takes the order's full time and sprite from ItemsDB,
 * and UpdateButton redraws the text and fill bar from the time it is given. A tap sends the last
 * given time to GameManager to show the recipe.
 */
using UnityEngine;
using UnityEngine.UI;

public class OrderButton : MonoBehaviour
{
    private string orderName;

    [SerializeField]
    private Image orderImage;
    [SerializeField]
    Image bar;
    [SerializeField]
    float orderTime;
    [SerializeField]
    float curOrderTime;
    [SerializeField]
    Text timerText;

    public void Initialize(string _orderName)
    {
        orderName = _orderName;

        orderTime = ItemsDB.Instance.GetIngridientOrderTime(orderName);

        orderImage.sprite = ItemsDB.Instance.GetIngridientSprite(orderName);
    }

    //Обновление кнопки заказов
    public void UpdateButton(float newTime)
    {
        timerText.text = newTime.ToString("0") + " seconds";
        // The fill is the given time divided by the full order time: 15 of 30 seconds gives 0.5.
        bar.fillAmount = newTime / orderTime;

        curOrderTime = newTime;
    }

    public void ShowReceipt()
    {
        FlurryEvents.Instance.StringEvent("HelpButton");

        GameManager.Instance.ShowReceipt(orderName, curOrderTime);
    }
}
