/*
 * Binds each tab button to its index and hides the buttons of disabled tabs, then on Awake selects
 * the first enabled tab, or tab 0 when none is enabled.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class ShopTopPanelSwitcher : MonoBehaviour 
{
	[Serializable]
	public struct Tab
	{
		public ShopTabButton button;
		public GameObject[] TabGameObjects;
		public bool isEnabled;
	}

	[SerializeField]
	Tab[] tabs;

	public Sprite activatedImage, notActivatedImage;

	void Awake()
	{
		Initialize();
		SelectPanel(FirstActivePanel());
	}

	private int FirstActivePanel()
	{
		for (int i = 0; i < tabs.Length; i++)
		{
			if (tabs[i].isEnabled) return i;
		}
		return 0;
	}
	void Initialize()
	{
		for (int i = 0; i < tabs.Length; i++)
		{
			tabs[i].button.Initialize(i, this);
			tabs[i].button.gameObject.SetActive(tabs[i].isEnabled);
		}
	}

	public void SelectPanel(int id)
	{
		// Every tab is rewritten on each call, so only the chosen tab's objects stay active, and
		// an out-of-range id deactivates every tab.
		for (int i = 0; i < tabs.Length; i++)
		{
			tabs[i].button.SetImage((id == i) ? activatedImage : notActivatedImage);
			for (int j = 0; j < tabs[i].TabGameObjects.Length; j++)
			{
				tabs[i].TabGameObjects[j].SetActive(i == id);
			}
		}
	}
}
