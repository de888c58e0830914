using UnityEngine;

/// <summary>
/// A shop tile, given its item when the shop lists it.
/// </summary>
public class ShopItem : MonoBehaviour
{
    public Item item;

    public void initShopItem(Item shopItem)
    {
        item = shopItem;
    }
}
