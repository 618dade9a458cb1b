/*
 * One entry in the mission list. MissionsPanel passes the slot's index, lock state and star count
 * to Initialize, and PlayLevel hands the stored index back to that panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class MissionSlot : MonoBehaviour
{
    private MissionsPanel missionPanel;
    private int id;

    [SerializeField]
    Text levelIndexText;

    [SerializeField]
    GameObject[] lockObjects;
    [SerializeField]
    GameObject[] unlockObjects;
    [SerializeField]
    Text lockText;

    [SerializeField]
    GameObject[] activeStars;

    public void Initialize(int newId, MissionsPanel mp, bool isLocked, int stars)
    {
        id = newId;
        missionPanel = mp;

        levelIndexText.text = (id + 1).ToString();

        if (lockText != null)
        {
            // Uses the raw zero-based id, which matches the shown number of the previous mission:
            // id 3 reads NEED LEVEL 3, and the slot labelled 3 is id 2.
            lockText.text = "NEED LEVEL " + newId;
        }

        foreach (var lo in lockObjects)
        {
            lo.SetActive(isLocked);
        }

        foreach (var uo in unlockObjects)
        {
            uo.SetActive(!isLocked);
        }

        for (int i = 0; i < activeStars.Length; i++)
        {
            // With stars = 2 and three star objects, the first two are shown and the third is
            // hidden.
            activeStars[i].SetActive(stars > i);
        }
    }

    public void PlayLevel()
    {
        missionPanel.PlayMission(id);
    }
}
