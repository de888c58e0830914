using UnityEngine;

/// <summary>
/// A shop entry; its category picks the shop tab it is listed under.
/// </summary>
public class Item
{
    public ItemProperties itemProperties = new ItemProperties();

    public class ItemProperties
    {
        public string category = string.Empty;
    }
}
