/*
 * Keeps two parallel sets of thirteen item references for the character, one for what is worn and
 * one for what is only being tried on, and shares them through a static Instance that Awake sets.
 * Each Change method overwrites one worn field, and ChangeAccessory picks among four accessory
 * fields by the item's image name. Each Try method fills or empties one temporary field, and
 * ResetCharacterDress empties both sets. Nothing here checks ownership or whether garments go
 * together, so those rules belong to the callers.
 */
using UnityEngine;

/// <summary>
/// The closet tiles the character wears, one per slot, and the locked ones tried on while the
/// purchase popup asks about them. Passing null takes the slot's item off.
/// </summary>
public class CharacterOutfit : MonoBehaviour
{
    /// <summary>
    /// Stays null until an Awake has run, so any caller reaching Instance from its own Awake may
    /// find nothing, because Unity does not fix the order of Awake calls across objects; with two
    /// components in the scene, the one that woke last wins.
    /// </summary>
    private static CharacterOutfit instance;
    public static CharacterOutfit Instance
    {
        get { return instance; }
    }

    // Worn items.
    public ItemsExtended gown;
    public ItemsExtended shirt;
    public ItemsExtended swimSuit;
    public ItemsExtended skirt;
    public ItemsExtended pants;
    public ItemsExtended shoes;
    public ItemsExtended hairs;
    public ItemsExtended hat;
    public ItemsExtended bag;
    public ItemsExtended goggles;
    public ItemsExtended gloves;
    public ItemsExtended crown;
    public ItemsExtended jewellery;

    // Items tried on without being owned.
    public ItemsExtended temporaryGown;
    public ItemsExtended temporaryShirt;
    public ItemsExtended temporarySwimSuit;
    public ItemsExtended temporarySkirt;
    public ItemsExtended temporaryPants;
    public ItemsExtended temporaryShoes;
    public ItemsExtended temporaryHairs;
    public ItemsExtended temporaryHat;
    public ItemsExtended temporaryBag;
    public ItemsExtended temporaryGoggles;
    public ItemsExtended temporaryGloves;
    public ItemsExtended temporaryCrown;
    public ItemsExtended temporaryJewellery;

    /// <summary>
    /// Registers this component as the shared one before any Start method runs.
    /// </summary>
    void Awake()
    {
        instance = this;
    }

    /// <summary>
    /// Each Change method writes only its own field: putting on a gown leaves shirt, skirt and
    /// pants holding whatever they held, so a caller that wants a gown to replace a shirt and
    /// bottom must clear those fields itself.
    /// </summary>
    public void ChangeGown(ItemsExtended item)
    {
        gown = item;
    }

    public void ChangeShirt(ItemsExtended item)
    {
        shirt = item;
    }

    public void ChangeSwimSuit(ItemsExtended item)
    {
        swimSuit = item;
    }

    public void ChangeSkirt(ItemsExtended item)
    {
        skirt = item;
    }

    public void ChangePants(ItemsExtended item)
    {
        pants = item;
    }

    public void ChangeShoes(ItemsExtended item)
    {
        shoes = item;
    }

    public void ChangeHairs(ItemsExtended item)
    {
        hairs = item;
    }

    public void ChangeHat(ItemsExtended item)
    {
        hat = item;
    }

    public void ChangeBag(ItemsExtended item)
    {
        bag = item;
    }

    /// <summary>
    /// The image name's prefix picks the accessory slot, as CreateOutfit.setAccessoryId does;
    /// null takes off all four accessories.
    /// </summary>
    public void ChangeAccessory(ItemsExtended item)
    {
        // Unlike the single-slot Change methods, null here empties all four accessory fields at
        // once rather than just one.
        if (item == null)
        {
            goggles = null;
            gloves = null;
            crown = null;
            jewellery = null;
        }
        else if (item.imageName.Contains("goggles_"))
        {
            // Contains matches the prefix anywhere in the name, and the first test that matches
            // wins; "crown_03" fails the goggles and gloves tests and lands in crown. A name
            // matching none of the four prefixes changes nothing, and imageName must not be null
            // or Contains throws.
            goggles = item;
        }
        else if (item.imageName.Contains("gloves_"))
        {
            gloves = item;
        }
        else if (item.imageName.Contains("crown_"))
        {
            crown = item;
        }
        else if (item.imageName.Contains("jewellery_"))
        {
            jewellery = item;
        }
    }

    public void TryGownTemporary(ItemsExtended item, bool isTrying)
    {
        // With isTrying false the slot is emptied whatever item is passed: calling it with item B
        // while item A is tried on still clears A.
        temporaryGown = isTrying ? item : null;
    }

    public void TryShirtTemporary(ItemsExtended item, bool isTrying)
    {
        temporaryShirt = isTrying ? item : null;
    }

    public void TrySwimSuitTemporary(ItemsExtended item, bool isTrying)
    {
        temporarySwimSuit = isTrying ? item : null;
    }

    public void TrySkirtTemporary(ItemsExtended item, bool isTrying)
    {
        temporarySkirt = isTrying ? item : null;
    }

    public void TryPantsTemporary(ItemsExtended item, bool isTrying)
    {
        temporaryPants = isTrying ? item : null;
    }

    public void TryShoesTemporary(ItemsExtended item, bool isTrying)
    {
        temporaryShoes = isTrying ? item : null;
    }

    public void TryHairsTemporary(ItemsExtended item, bool isTrying)
    {
        temporaryHairs = isTrying ? item : null;
    }

    public void TryHatTemporary(ItemsExtended item, bool isTrying)
    {
        temporaryHat = isTrying ? item : null;
    }

    public void TryBagTemporary(ItemsExtended item, bool isTrying)
    {
        temporaryBag = isTrying ? item : null;
    }

    public void TryGogglesTemporary(ItemsExtended item, bool isTrying)
    {
        temporaryGoggles = isTrying ? item : null;
    }

    public void TryGlovesTemporary(ItemsExtended item, bool isTrying)
    {
        temporaryGloves = isTrying ? item : null;
    }

    public void TryCrownTemporary(ItemsExtended item, bool isTrying)
    {
        temporaryCrown = isTrying ? item : null;
    }

    public void TryJewelleryTemporary(ItemsExtended item, bool isTrying)
    {
        temporaryJewellery = isTrying ? item : null;
    }

    /// <summary>
    /// Takes everything off, worn and tried on.
    /// </summary>
    public void ResetCharacterDress()
    {
        // Worn slots first; the whole method only drops references and leaves the tiles themselves
        // untouched.
        gown = null;
        shirt = null;
        swimSuit = null;
        skirt = null;
        pants = null;
        shoes = null;
        hairs = null;
        hat = null;
        bag = null;
        goggles = null;
        gloves = null;
        crown = null;
        jewellery = null;

        // Tried-on items are cleared too, so a reset during a pending purchase leaves nothing
        // tried on behind.
        temporaryGown = null;
        temporaryShirt = null;
        temporarySwimSuit = null;
        temporarySkirt = null;
        temporaryPants = null;
        temporaryShoes = null;
        temporaryHairs = null;
        temporaryHat = null;
        temporaryBag = null;
        temporaryGoggles = null;
        temporaryGloves = null;
        temporaryCrown = null;
        temporaryJewellery = null;
    }
}
