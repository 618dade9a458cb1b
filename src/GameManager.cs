/*
 * Keeps the game scene's single instance, set in Awake, through which other scripts open the
 * recipe screen and register order tables. ShowReceipt switches the UI to the receipt state before
 * filling the panel.
 */
using System.Collections.Generic;
using UnityEngine;

public class GameManager : MonoBehaviour
{
    public static GameManager Instance;

    [SerializeField]
    UI_Game ui;
    [SerializeField]
    ReceiptPanel receiptPanel;

    public List<OrderTable> orderTables = new List<OrderTable>();

    void Awake()
    {
        Instance = this;
    }

    //</d> Показ рецепта
    public void ShowReceipt(string _name, float time)
    {
        ui.Receipt();
        receiptPanel.ShowReceipt(_name, time);
    }

    public void AddOrderTable(OrderTable table)
    {
        orderTables.Add(table);
    }
}
