/*
 * Builds the mission list and starts the chosen mission. Awake takes UI_States from the menu or
 * in-game UI object and instantiates missionsCount slots under missionsRoot. Each OnEnable reads
 * the unlock flags and star counts from PlayerPrefs into the slots and into missionsEnabled.
 * PlayMission checks that array, saves the choice under the key mission, and loads the Game scene.
 */
using UnityEngine;

public class MissionsPanel : MonoBehaviour
{
    private UI_States uiStates;

    // Массив слотов с миссиями
    [SerializeField]
    MissionSlot[] slots;
    // Массив открытых миссий (если миссия открыта, значение true)
    bool[] missionsEnabled;

    [SerializeField]
    GameObject missionSlotPrefab;
    [SerializeField]
    GameObject missionsRoot;

    /// <summary>
    /// Must be set before Awake, because the slot and unlock arrays are sized from it only once.
    /// </summary>
    public int missionsCount = 9; 

    void Awake()
    {
        MenuManager myMenuManager = FindObjectOfType<MenuManager>();
        if (myMenuManager != null)
        {
            uiStates = myMenuManager.gameObject.GetComponent<UI_States>();
        }
        else
        {
            UI_Game myUIGame = FindObjectOfType<UI_Game>();
            if (myUIGame != null)
            {
                uiStates = myUIGame.gameObject.GetComponent<UI_States>();
            }
            else
            {
                Debug.Log("Не могу найти на сцену скрипт наследующий интерфейс UI_States");
            }
        }

        slots = new MissionSlot[missionsCount];
        missionsEnabled = new bool[missionsCount];

        for (int i = 0; i < missionsCount; i++)
        {
            GameObject missionSlotGO = Instantiate(missionSlotPrefab, missionsRoot.transform, false);

            slots[i] = missionSlotGO.GetComponent<MissionSlot>();
        }
    }


    void OnEnable()
    {
        // Mission 0 counts as unlocked when its key is missing, while later missions count as
        // locked by default.
        slots[0].Initialize(0, this, PlayerPrefs.GetInt("mission" + 0, 1) < 1, PlayerPrefs.GetInt("missionStars" + 0, 0));

        missionsEnabled[0] = true; // Первая миссия открыта всегда

        for (int i = 1; i < slots.Length; i++)
        {
            bool isLocked = PlayerPrefs.GetInt("mission" + i, 0) < 1;
            slots[i].Initialize(i, this, isLocked, PlayerPrefs.GetInt("missionStars" + i, 0));

            missionsEnabled[i] = !isLocked;
        }
    }


	//</d> Закрыть окно Missions
    public void CloseMissions()
    {
        uiStates.CloseMissions();
    }


 	//</d> Старт миссии
    public void PlayMission(int mission)
    {
        // Index 100 is the free mode sent by ModeSelectPanel. It skips the unlock check and the
        // analytics event.
        if (mission != 100)
        {
            // When the mission is locked, nothing happens.
            if (missionsEnabled[mission])
            {
                // Event names are one-based, so mission 0 logs Start Level 1.
                FlurryEvents.Instance.StringEvent("Start Level " + (mission + 1));

                PlayerPrefs.SetInt("mission", mission);
                LoadingManager.Instance.LoadSceneAsync("Game");
            }
        }
        else
        {
            PlayerPrefs.SetInt("mission", mission);
            LoadingManager.Instance.LoadSceneAsync("Game");
        }
    }

}
