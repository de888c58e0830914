/*
 * Runs every popup through one menu. SetPopUpType records the kind and shows only that kind's
 * content, while the SetSelected and SetLevelDetails calls store what the popup is about before
 * Yes or No reads it. For a purchase confirmation, Yes asks GameManager to buy its selected item.
 * A failed purchase, or a No, undoes the try-on by restoring the outfit cloned in CreateOutfit and
 * emptying the matching temporary slot in CharacterOutfit. Failed purchases of any kind keep the
 * popup open but switch it to the in-app store content.
 */
using UnityEngine;

/// <summary>
/// The one popup menu. Its type decides which content shows and what the Yes and No buttons do.
/// </summary>
public class PopUpPanel : BaseMenu
{
    public enum Type
    {
        PurchaseConfirmation,
        CharacterPurchase,
        LevelPurchase,
        LevelDetails,
        VotingDetails,
        Congratulations,
        InGameInApp
    }

    private static PopUpPanel instance;
    public static PopUpPanel Instance
    {
        get { return instance; }
    }

    // The content shown for each type; only the current type's is active.
    public GameObject purchaseConfirmationContent;
    public GameObject characterPurchaseContent;
    public GameObject levelPurchaseContent;
    public GameObject levelDetailsContent;
    public GameObject votingDetailsContent;
    public GameObject congratulationsContent;
    public GameObject inGameInAppContent;

    /// <summary>
    /// Until SetPopUpType is first called this holds the enum's first member, PurchaseConfirmation,
    /// since an enum field starts at zero.
    /// </summary>
    private Type popUpType;
    /// <summary>
    /// The three selections are never cleared; each keeps the last value set until a setter
    /// replaces it.
    /// </summary>
    private StandardItem selectedCharacter;
    private StandardItem selectedEvent;
    private Level selectedLevel;

    void Awake()
    {
        instance = this;
    }

    public void SetPopUpType(Type type)
    {
        popUpType = type;
        // Exactly one content object is left active for any member of Type.
        purchaseConfirmationContent.SetActive(type == Type.PurchaseConfirmation);
        characterPurchaseContent.SetActive(type == Type.CharacterPurchase);
        levelPurchaseContent.SetActive(type == Type.LevelPurchase);
        levelDetailsContent.SetActive(type == Type.LevelDetails);
        votingDetailsContent.SetActive(type == Type.VotingDetails);
        congratulationsContent.SetActive(type == Type.Congratulations);
        inGameInAppContent.SetActive(type == Type.InGameInApp);
    }

    public void SetSelectedCharacter(StandardItem character)
    {
        selectedCharacter = character;
    }

    public void SetSelectedEvent(StandardItem levelEvent)
    {
        selectedEvent = levelEvent;
    }

    public void SetLevelDetails(Level level)
    {
        selectedLevel = level;
        // The level clip is chosen by the Level's GameObject name, and level must be non-null or
        // this throws.
        SoundManager.Instance.PlayLevelDetailClip(selectedLevel.name, false);
    }

    public void YesButtonCallback()
    {
        switch (popUpType)
        {
            case Type.PurchaseConfirmation:
                // The same selected item is read again by UndoTryOn, so it must not change between
                // the purchase attempt and the undo.
                bool bought = GameManager.Instance.PurchaseAnItem(GameManager.Instance.GetSelectedItem());
                if (!bought)
                {
                    // The look is restored before CloseIfBought turns the popup into the store, so
                    // the character no longer wears an item that wasn't bought.
                    UndoTryOn();
                }
                CloseIfBought(bought);
                break;
            case Type.CharacterPurchase:
                CloseIfBought(GameManager.Instance.PurchaseCharacter(selectedCharacter));
                break;
            case Type.LevelPurchase:
                CloseIfBought(GameManager.Instance.PurchaseAnEvent(selectedEvent));
                break;
            case Type.LevelDetails:
                // The popup is popped first so the new menu goes on the stack in its place and not
                // above it; PushMenu then hides the menus below because CharacterSelection's menu
                // is presumably not a popup.
                MenuManager.Instance.PopMenu();
                MenuManager.Instance.PushMenu(GameManager.GameState.CharacterSelection);
                break;
            case Type.VotingDetails:
                MenuManager.Instance.PopMenu();
                MenuManager.Instance.PushMenu(GameManager.GameState.Voting);
                break;
            case Type.Congratulations:
                // Pops every menu above level selection; if level selection isn't on the stack,
                // popping stops at the bottom menu.
                MenuManager.Instance.PopMenuToState(GameManager.GameState.LevelSelection);
                break;
            default:
                // Among Type's members, only InGameInApp reaches here, so Yes on the store content
                // just closes the popup.
                MenuManager.Instance.PopMenu();
                break;
        }
    }

    /// <summary>
    /// A purchase made closes the popup; one refused for want of coins turns it into the coin store.
    /// </summary>
    private void CloseIfBought(bool bought)
    {
        if (bought)
        {
            MenuManager.Instance.PopMenu();
        }
        else
        {
            // The popup stays on the stack with a new type, so the next Yes or No acts as the
            // store's.
            SetPopUpType(Type.InGameInApp);
        }
    }

    public void NoButtonCallback()
    {
        if (popUpType == Type.PurchaseConfirmation)
        {
            UndoTryOn();
        }

        // Both Yes and No on Congratulations return to level selection.
        if (popUpType == Type.Congratulations)
        {
            MenuManager.Instance.PopMenuToState(GameManager.GameState.LevelSelection);
        }
        else
        {
            MenuManager.Instance.PopMenu();
        }
    }

    /// <summary>
    /// Puts the outfit saved before the try-on back on and drops the item tried on.
    /// </summary>
    private void UndoTryOn()
    {
        // This relies on CreateOutfit.MakeClone having been called before the item was tried on;
        // otherwise an older look is restored.
        Singleton<OutfitProperties>.Instance.RevertLastWornItem(CreateOutfit.Instance._clonedOutfit);

        ItemsExtended item = GameManager.Instance.GetSelectedItem();
        // The first matching prefix wins, and a name matching none leaves every temporary slot as
        // it was, though the outfit above has already been reverted.
        if (item.imageName.Contains("gown_"))
        {
            CharacterOutfit.Instance.TryGownTemporary(item, false);
        }
        else if (item.imageName.Contains("shirt_"))
        {
            CharacterOutfit.Instance.TryShirtTemporary(item, false);
        }
        else if (item.imageName.Contains("swimsuit_"))
        {
            CharacterOutfit.Instance.TrySwimSuitTemporary(item, false);
        }
        else if (item.imageName.Contains("skirt_"))
        {
            CharacterOutfit.Instance.TrySkirtTemporary(item, false);
        }
        else if (item.imageName.Contains("pants_"))
        {
            CharacterOutfit.Instance.TryPantsTemporary(item, false);
        }
        else if (item.imageName.Contains("shoe_"))
        {
            CharacterOutfit.Instance.TryShoesTemporary(item, false);
        }
        else if (item.imageName.Contains("hairs_"))
        {
            CharacterOutfit.Instance.TryHairsTemporary(item, false);
        }
        else if (item.imageName.Contains("hat_"))
        {
            CharacterOutfit.Instance.TryHatTemporary(item, false);
        }
        else if (item.imageName.Contains("goggles_"))
        {
            CharacterOutfit.Instance.TryGogglesTemporary(item, false);
        }
        else if (item.imageName.Contains("crown_"))
        {
            CharacterOutfit.Instance.TryCrownTemporary(item, false);
        }
        else if (item.imageName.Contains("gloves_"))
        {
            CharacterOutfit.Instance.TryGlovesTemporary(item, false);
        }
        else if (item.imageName.Contains("jewellery_"))
        {
            CharacterOutfit.Instance.TryJewelleryTemporary(item, false);
        }
        else if (item.imageName.Contains("bag_"))
        {
            CharacterOutfit.Instance.TryBagTemporary(item, false);
        }
    }
}
