using UnityEngine;

/// <summary>
/// Keeps the ids of the outfit the player is making in the closet, and a copy of it taken before
/// a locked item is tried on (or before voting), so the look can be restored or shown again.
/// </summary>
public class CreateOutfit : MonoBehaviour
{
    private static CreateOutfit instance;
    public static CreateOutfit Instance
    {
        get { return instance; }
    }

    public OutFit _outfit = new OutFit();
    public OutFit _clonedOutfit = new OutFit();

    void Awake()
    {
        instance = this;
    }

    public void setDressId(string dressId)
    {
        _outfit.dressId = dressId;
    }

    public void setBottomId(string bottomId)
    {
        _outfit.bottomId = bottomId;
    }

    public void setShoesId(string shoesId)
    {
        _outfit.shoeId = shoesId;
    }

    public void setHairsId(string hairsId)
    {
        _outfit.hairId = hairsId;
    }

    /// <summary>
    /// A hat and the crown are never worn together (OutfitProperties.ChangeHat and ChangeCrown each
    /// take the other off), so putting one on clears the other's id.
    /// </summary>
    public void setHatId(string hatId)
    {
        _outfit.accessories.hatId = hatId;
        if (hatId != string.Empty)
        {
            _outfit.jewelry.ringId = string.Empty;
        }
    }

    public void setBagId(string bagId)
    {
        _outfit.accessories.bagId = bagId;
    }

    public void setSwimSuitId(string swimSuitId)
    {
        _outfit.swimSuitId = swimSuitId;
    }

    /// <summary>
    /// The prefix decides the slot; the crown is kept as the ring id, as WearTheOutfit and
    /// RevertLastWornItem read it. An empty id takes off all four.
    /// </summary>
    public void setAccessoryId(string accessoryId)
    {
        if (accessoryId.Contains("goggles_"))
        {
            _outfit.accessories.goggleId = accessoryId;
        }
        else if (accessoryId.Contains("gloves_"))
        {
            _outfit.accessories.glovesId = accessoryId;
        }
        else if (accessoryId.Contains("crown_"))
        {
            _outfit.jewelry.ringId = accessoryId;
            _outfit.accessories.hatId = string.Empty;
        }
        else if (accessoryId.Contains("jewellery_"))
        {
            _outfit.jewelry.neckLaceId = accessoryId;
        }
        else if (accessoryId == string.Empty)
        {
            _outfit.accessories.goggleId = string.Empty;
            _outfit.accessories.glovesId = string.Empty;
            _outfit.jewelry.ringId = string.Empty;
            _outfit.jewelry.neckLaceId = string.Empty;
        }
    }

    /// <summary>
    /// Copies _outfit into _clonedOutfit, a new object, so later changes to _outfit leave it as it was.
    /// </summary>
    public void MakeClone()
    {
        OutFit clone = new OutFit();
        clone.dressId = _outfit.dressId;
        clone.bottomId = _outfit.bottomId;
        clone.shoeId = _outfit.shoeId;
        clone.hairId = _outfit.hairId;
        clone.skinToneId = _outfit.skinToneId;
        clone.swimSuitId = _outfit.swimSuitId;
        clone.accessories.hatId = _outfit.accessories.hatId;
        clone.accessories.goggleId = _outfit.accessories.goggleId;
        clone.accessories.glovesId = _outfit.accessories.glovesId;
        clone.accessories.bagId = _outfit.accessories.bagId;
        clone.jewelry.ringId = _outfit.jewelry.ringId;
        clone.jewelry.neckLaceId = _outfit.jewelry.neckLaceId;
        _clonedOutfit = clone;
    }

    /// <summary>
    /// Back to the look OutfitProperties.ResetCharacter shows: shirt 1, pants 2, hair 1, shoes 1.
    /// </summary>
    public void ResetAllIds()
    {
        _outfit = new OutFit();
        _outfit.dressId = "shirt_01_01";
        _outfit.bottomId = "pants_02";
        _outfit.hairId = "hairs_01_01";
        _outfit.shoeId = "shoe_01_01";
    }
}
