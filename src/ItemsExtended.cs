using UnityEngine;

/// <summary>
/// A closet tile's item data, copied from the catalogue by StandardItem.makeClone.
/// </summary>
public class ItemsExtended : MonoBehaviour
{
    public string id;
    public string category;
    public string imageName;
    public bool isLockable;
    public bool isPremium;
    public int formalScore;
    public int casualScore;
    public int coin_price;
    public bool isLocked;

    /// <summary>
    /// The lock overlay shown on the tile while the item is locked.
    /// </summary>
    public GameObject lockObject;

    public void applyUIChanges()
    {
        lockObject.SetActive(isLocked);
    }
}
