/*
 * Shows one UI state at a time: each state method goes through SetState, which activates only the
 * objects of panels tagged with that state. Closing the shop instead sets time scale back to 1 and
 * loads the menu scene asynchronously.
 */
using UnityEngine;
using System;
using UnityEngine.SceneManagement;

public class UI_Game : MonoBehaviour, UI_States
{
	public enum State
	{
		game,
		receipt,
		pause,
		winlose,
		missions,
		shop,
		modeSelect,
	}
	[Serializable]
	public struct Panel
	{
		public GameObject[] obj;
		public State state;
	}
	[SerializeField]
	private Panel[] panels;
	private State curState;

	[SerializeField]
	private SensitiveSlider sensSlider;

	private void Awake()
	{
		sensSlider.LoadPrefs();
	}

	public void OpenShop()
	{
		SetState(State.shop);
	}

	public void CloseShop()
	{
		Time.timeScale = 1;
		LoadingManager.Instance.LoadSceneAsync("Menu");
	}

	public void Game()
	{
		SetState(State.game);
	}

	public void Receipt()
	{
		SetState(State.receipt);
	}

	public void WinLose()
	{
		SetState(State.winlose);
	}

	public void Pause()
	{
		SetState(State.pause);
	}

	public void OpenMissions()
	{
		SetState(State.missions);
	}

	/// <summary>
	/// Closing missions moves to the mode-select state rather than to whichever state was shown
	/// before.
	/// </summary>
	public void CloseMissions()
	{
		SetState(State.modeSelect);
	}

    public void SetState(State state)
	{
		for(int i = 0; i < panels.Length; i++)
		{
			for (int j = 0; j < panels[i].obj.Length; j++)
			{
				// An object listed under several panels ends in the setting of the last panel
				// visited, so a later panel can switch off an object that an earlier panel turned
				// on.
				panels[i].obj[j].SetActive(panels[i].state == state);
			}
		}

		curState = state;
	}

	public void OpenModeSelect()
	{
		SetState(State.modeSelect);
	}

	public void CloseModeSelect()
	{
		SetState(State.shop);
	}
}
