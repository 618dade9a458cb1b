/*
 * Displays one ingredient model per configured table slot. Each call to SyncSlots rebuilds every
 * slot from a list of ingredient names.
 */
using System.Collections.Generic;
using UnityEngine;

public class ServingTableVisualization : InstrumentVisualization
{
    [System.Serializable]
    public class IngridientsOnTable
    {
        public string _name;
        public Transform slotTransform;
        public GameObject obj;
    }

    [SerializeField] IngridientsOnTable[] ingridients;

    public override void SyncSlots(List<string> slots)
    {
        // Every slot is cleared first, and any slot past the end of the list stays empty. For
        // example, 3 slots and 2 names fill slots 0 and 1 and leave slot 2 empty.
        for (int i = 0; i < ingridients.Length; ++i)
        {
            Destroy(ingridients[i].obj);
            ingridients[i]._name = string.Empty;

            if (slots.Count > i)
            {
                ingridients[i]._name = slots[i];

                // The model is parented to the slot and then zeroed, so it sits at the slot's
                // origin.
                ingridients[i].obj = Instantiate(ItemsDB.Instance.GetIngridientItem(ingridients[i]._name), ingridients[i].slotTransform, false);
                ingridients[i].obj.transform.localPosition = Vector3.zero;
            }
        }
    }
}
