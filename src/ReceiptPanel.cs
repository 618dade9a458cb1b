/*
 * Fills the recipe popup for a named item from ItemsDB with its name, icon, main instrument
 * sprite, a timer bar and one row per recipe component.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Linq;

public class ReceiptPanel : MonoBehaviour
{
    [SerializeField]
    Image orderImage;
    [SerializeField]
    Image orderMainInstrumentImage;
    [SerializeField]
    Text orderName;
    [SerializeField]
    UI_ReceiptIngridient[] ingridients;

    [SerializeField]
    Image bar;
    [SerializeField]
    Text barText;

    public void ShowReceipt(string _name, float curTimer)
    {
        Ingridient ingridient = ItemsDB.Instance.GetIngridient(_name);

        orderMainInstrumentImage.sprite = ItemsDB.Instance.GetIngridientSprite(ingridient.instrument);
        orderName.text = ingridient.publicName;
        orderImage.sprite = ingridient.icon;
		orderImage.preserveAspect = true;

        barText.text = curTimer.ToString("0.") + " seconds";
        // The bar shows curTimer against the item's full order time, so 10 of 40 seconds fills a
        // quarter.
        bar.fillAmount = curTimer / ingridient.OrderTime();

        for (int i = 0; i < ingridients.Length; i++)
        {
            // Rows past the component count are hidden, so the number of rows limits how many
            // components can appear.
            if (i < ingridient.receipt.Count)
            {
                Ingridient receiptIngr = ItemsDB.Instance.GetIngridient(ingridient.receipt[i]);
                ingridients[i].gameObject.SetActive(true);
                // A component that has its own recipe is shown as the first entry of that recipe,
                // but it is labelled with the component's own instrument name.
                if (receiptIngr.receipt.Any())
                    ingridients[i].Initialize(receiptIngr.receipt[0], ItemsDB.Instance.GetIngridientInstrumentName(ingridient.receipt[i]));
                else
                    ingridients[i].Initialize(ingridient.receipt[i], ItemsDB.Instance.GetIngridientInstrumentName(ingridient.receipt[i]));
            }
            else
            {
                ingridients[i].gameObject.SetActive(false);
            }
        }
    }
}
