using UnityEngine;

/// <summary>
/// The item prefabs looked up by name; tools are items too, for their icons.
/// </summary>
public class ItemsDB : MonoBehaviour
{
    public static ItemsDB Instance;

    [SerializeField]
    GameObject[] items;

    void Awake()
    {
        Instance = this;
    }

    public Ingridient GetIngridient(string _name)
    {
        foreach (GameObject item in items)
        {
            Ingridient ingridient = item.GetComponent<Ingridient>();
            if (ingridient._name == _name) return ingridient;
        }
        return null;
    }

    public GameObject GetIngridientItem(string _name)
    {
        return GetIngridient(_name).gameObject;
    }

    public Sprite GetIngridientSprite(string _name)
    {
        // A name with no item, such as the empty tool name, has no icon.
        Ingridient ingridient = GetIngridient(_name);
        return ingridient != null ? ingridient.icon : null;
    }

    public float GetIngridientOrderTime(string _name)
    {
        return GetIngridient(_name).OrderTime();
    }

    public string GetIngridientInstrumentName(string _name)
    {
        return GetIngridient(_name).instrument;
    }
}
