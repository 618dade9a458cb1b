/*
 * Binds one tab button to its index and owning switcher, and on use asks that switcher to show its
 * panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShopTabButton : MonoBehaviour 
{
	private int id;

	private ShopTopPanelSwitcher myTabPanel;

	[SerializeField]
	private Image buttonImage;

	public void Initialize(int newId, ShopTopPanelSwitcher tab)
	{
		id = newId;
		myTabPanel = tab;
	}

	public void SetImage(Sprite sprite)
	{
		buttonImage.sprite = sprite;
	}
	public void UseButton()
	{
		myTabPanel.SelectPanel(id);
	}
}
