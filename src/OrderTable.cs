/*
 * Counter where the player hands in the ingredient they are holding. Use checks the ingredient's
 * name against the order manager's orders, logs whether it matched, and plays a wrong-order sound
 * on a miss. The table registers itself with the game manager in Start and can toggle an optional
 * highlight object.
 */
using UnityEngine;

public class OrderTable : MonoBehaviour, IUsable
{
    [SerializeField] private OrderManager orderManager;
    [SerializeField] private GameObject highlightObject;

    private void Awake()
    {
        SetHighlight(false); // Сбрасываем выделение
    }

    void Start()
    {
        // Registration happens in Start, after every Awake, once the game manager instance exists.
        GameManager.Instance.AddOrderTable(this);
    }

    public bool CanUse(Ingridient ingridient)
    {
        if (ingridient != null) return true;
        else return false;
    }

    public Ingridient Use(Ingridient ingridient)
    {
        // With empty hands nothing is checked and the hands are left as they are.
        if (ingridient == null) return null;

        if (orderManager.CheckInOrders(ingridient._name))
        {
            Debug.Log("Заказ правильный");
        }
        else
        {
            Debug.Log("Игрок выполнил какой-то левый заказ");
            AudioManager.PlaySound("wrongorder", 1f);
        }

        // Hands are cleared whether or not the order matched, so a wrong dish is consumed as well.
        PlayerController.Instance.ClearHands();

        return null;
    }

    public void SetHighlight(bool on)
    {
        if (highlightObject != null)
        {
            highlightObject.SetActive(on);
        }
    }
}
