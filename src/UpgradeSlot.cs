/*
 * Shows one upgrade: Initialize stores its name, description and suffix, and SetSlot then shows
 * the description with the current value, the cost and a segmented level bar.
 */
using UnityEngine;
using UnityEngine.UI;

public class UpgradeSlot : MonoBehaviour
{
	public Text upgradeName;
	public Text upgradeDescriptionText;
	public string upgradeDescription;
	public string parameterPrefix;
	public GameObject upgradeButton;
	public Text costText;
	public GameObject moneySymbol;
	public Image[] segments;

	public Sprite activeSegment;
	public Sprite notActiveSegment;

	public void Initialize(string _name, string _description, string _parameterPrefix)
	{
		parameterPrefix = _parameterPrefix;
		upgradeName.text = _name;
		upgradeDescription = _description;
	}

	public void SetSlot(int lvl, int newCost, int parameter)
	{
		upgradeDescriptionText.text = upgradeDescription + parameter + parameterPrefix;
		costText.text = newCost.ToString();
		// A cost of zero or less hides both the cost text and the money symbol.
		costText.gameObject.SetActive(newCost > 0);
		moneySymbol.SetActive(newCost > 0);
		SetSegmentsActive(lvl);
	}

	void SetSegmentsActive(int counts)
	{
		for (int i = 0; i < segments.Length; i++)
		{
			// For example, level 2 with five segments gives two active and three inactive segment
			// sprites.
			if (i < counts)
				segments[i].sprite = activeSegment;
			else
				segments[i].sprite = notActiveSegment;
		}
	}
}
