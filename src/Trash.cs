/*
 * Bin that takes any held ingredient, empties the player's hands and plays a configured sound.
 */
using UnityEngine;

public class Trash : MonoBehaviour, IUsable
{
    [SerializeField] private string trashSound;

    public bool CanUse(Ingridient ingridient)
    {
        if (ingridient != null) return true;
        return false;
    }

    public Ingridient Use(Ingridient ingridient)
    {
        PlayerController.Instance.ClearHands();

        // Leaving the sound name empty in the inspector turns the sound off.
        if (trashSound != string.Empty)
        {
            AudioManager.PlaySound(trashSound, 1.0f);
        }

        return null;
    }

    private void Awake()
    {
    }
}
