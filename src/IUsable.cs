/// <summary>
/// Something in the kitchen the player can use with the item in hands (null when they are empty).
/// </summary>
public interface IUsable
{
    bool CanUse(Ingridient item);
    Ingridient Use(Ingridient item);
}
