using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Keeps a set number of orders open, taking the recipes in turn; each counts down on its button
/// and is dropped when its time runs out or it is served.
/// </summary>
public class OrderManager : MonoBehaviour
{
    class Order
    {
        public string name;
        public float time;
        public OrderButton button;
    }

    [SerializeField]
    DB_Helper db;
    [SerializeField]
    int ordersCount = 2;
    [SerializeField]
    OrderButton orderButtonPrefab;
    [SerializeField]
    Transform ordersRoot;

    private List<Order> orders = new List<Order>();
    private int nextRecipe;

    void Update()
    {
        for (int i = orders.Count - 1; i >= 0; i--)
        {
            orders[i].time -= Time.deltaTime;
            if (orders[i].time <= 0) RemoveOrder(i);
            else orders[i].button.UpdateButton(orders[i].time);
        }

        while (orders.Count < ordersCount)
        {
            // Past the end of the list the recipes start again from the first.
            if (db.GetName(nextRecipe) == string.Empty) nextRecipe = 0;
            OpenOrder(db.GetName(nextRecipe++));
        }
    }

    void OpenOrder(string _name)
    {
        Order order = new Order { name = _name, time = ItemsDB.Instance.GetIngridientOrderTime(_name) };
        order.button = Instantiate(orderButtonPrefab, ordersRoot, false);
        order.button.Initialize(_name);
        order.button.UpdateButton(order.time);
        orders.Add(order);
    }

    void RemoveOrder(int i)
    {
        Destroy(orders[i].button.gameObject);
        orders.RemoveAt(i);
    }

    //</d> Проверка заказа
    public bool CheckInOrders(string _name)
    {
        for (int i = 0; i < orders.Count; i++)
        {
            if (orders[i].name == _name)
            {
                RemoveOrder(i);
                return true;
            }
        }
        return false;
    }
}
