/*
 * Ingredient dispenser. With empty hands, Use spawns the stored ingredient and gives it to the
 * player. Holding the same ingredient lets the player put it back, which clears their hands. Names
 * are compared after lowercasing and removing spaces.
 */
using UnityEngine;

public class Storage : MonoBehaviour, IUsable
{
    [SerializeField] public string ingridientName = "null";

    private IngridientCanvas canvas;

    private void Awake()
    {
        // The name is normalized once here so CanUse can compare it with the normalized held name;
        // for example, "Red Pepper" becomes "redpepper".
        ingridientName = ingridientName.ToLower().Replace(" ", string.Empty);
    }

    public void SetCanvas(IngridientCanvas canv)
    {
        canvas = canv;
        canvas.Initialize(ItemsDB.Instance.GetIngridientSprite(ingridientName), 0, true);
        canvas.UpdateCanvas(null, false);
    }

    public bool CanUse(Ingridient item)
    {
        if (item != null)
        {
            // A storage named "empty" accepts nothing back.
            if (item._name.ToLower().Replace(" ", string.Empty) == ingridientName && ingridientName != "empty") return true;
            return false;
        }

        // Empty hands can always take from a storage.
        return true;
    }

    public Ingridient Use(Ingridient item)
    {
        if (item == null)
        {
            GameObject itemObj = Instantiate(ItemsDB.Instance.GetIngridientItem(ingridientName));
            PlayerController.Instance.GiveItemToHands(itemObj.GetComponent<Ingridient>());
            return itemObj.GetComponent<Ingridient>();
        }
        else PlayerController.Instance.ClearHands();

        return null;
    }

    private void OnValidate()
    {
        // Renames the object in the editor hierarchy. The name is not yet normalized at this
        // point, and the default "null" leaves the name unchanged.
        if (ingridientName != "null") gameObject.name = "StorageOf_" + ingridientName;
    }
}
