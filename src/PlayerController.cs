using UnityEngine;

/// <summary>
/// The player's hands: the item held, and the use of what the player aims at.
/// </summary>
public class PlayerController : MonoBehaviour
{
    public static PlayerController Instance;

    [SerializeField]
    Transform hands;

    private Ingridient itemInHands;

    void Awake()
    {
        Instance = this;
    }

    public void GiveItemToHands(Ingridient item)
    {
        itemInHands = item;
        item.transform.SetParent(hands, false);
    }

    public void ClearHands()
    {
        if (itemInHands != null) Destroy(itemInHands.gameObject);
        itemInHands = null;
    }

    //</d> Кнопка использования
    public void Use(IUsable target)
    {
        if (target.CanUse(itemInHands)) target.Use(itemInHands);
    }
}
