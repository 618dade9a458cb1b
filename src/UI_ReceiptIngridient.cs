/*
 * Fills a receipt row with an ingredient sprite looked up by name. When an instrument name is
 * given, it also shows that instrument's sprite on its backing, and otherwise hides the backing.
 */
using UnityEngine;
using UnityEngine.UI;

public class UI_ReceiptIngridient : MonoBehaviour 
{
	[SerializeField]
	private Image icon;

	[SerializeField]
	private Image instrumentIcon;

	[SerializeField]
	private GameObject instrumentBack;

	public void Initialize(string _name, string _instrumentName)
	{
		icon.sprite = ItemsDB.Instance.GetIngridientSprite(_name);
		icon.preserveAspect = true;

		if (_instrumentName != string.Empty)
		{
			instrumentBack.SetActive(true);
			instrumentIcon.sprite = ItemsDB.Instance.GetIngridientSprite(_instrumentName);
			instrumentIcon.preserveAspect = true;
		}
		else
		{
			instrumentBack.SetActive(false);
		}
	}
}
