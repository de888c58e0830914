/*
 * Turns a tap on an accessory tile into an outfit change. An unlocked item is applied at once and
 * its image name saved as the accessory id. A locked item is only tried on: the current outfit is
 * cloned, the item is marked selected, the piece is picked by a prefix in its image name, and a
 * purchase confirmation popup follows after 0.2 seconds.
 */
using UnityEngine;

public class ChangeAccessory : MonoBehaviour
{

    /// <summary>
    /// Fetched from the same GameObject in Start, so OnClick relies on Start having run first.
    /// </summary>
    private ItemsExtended item;

    // Use this for initialization
    void Start ()
    {
        item = GetComponent<ItemsExtended> ();
    }

    void OnClick ()
    {
        if (item.isLocked == false) {
            
            Singleton<OutfitProperties>.Instance.ChangeAccessory (item.imageName);
            CreateOutfit.Instance.setAccessoryId (item.imageName);  
            CharacterOutfit.Instance.ChangeAccessory (item);
            SoundManager.Instance.PlayRandomSFXClip ();

        } else {
            
            // The clone is taken before any try-on call below changes the character.
            CreateOutfit.Instance.MakeClone ();
            GameManager.Instance.SetSelectedItem (item);
            Singleton<OutfitProperties>.Instance.ChangeAccessory (item.imageName);  

            
            // Prefixes are tested in this order and the first match wins, so "crown_gold" reaches
            // TryCrownTemporary. A name with none of these prefixes is not tried on, but the popup
            // is still shown.
            if (item.imageName.Contains ("gloves_")) {
                CharacterOutfit.Instance.TryGlovesTemporary (item, true);

            } else if (item.imageName.Contains ("goggles_")) {
                CharacterOutfit.Instance.TryGogglesTemporary (item, true);

            } else if (item.imageName.Contains ("jewellery_")) {
                CharacterOutfit.Instance.TryJewelleryTemporary (item, true);

            } else if (item.imageName.Contains ("crown_")) {
                CharacterOutfit.Instance.TryCrownTemporary (item, true);
            }

            SoundManager.Instance.PlayRandomSFXClip ();
            SideBarBlockerEnable.Instance.sideBarBlockerObject.SetActive (true);
            // Invoke looks the method up by its string name, so renaming showPopUp stops the popup
            // without a compile error.
            Invoke ("showPopUp", 0.2f);

        }
    }

    void showPopUp ()
    {
        PopUpPanel.Instance.SetPopUpType (PopUpPanel.Type.PurchaseConfirmation);
        MenuManager.Instance.PushMenu (GameManager.GameState.Popup);
        SideBarBlockerEnable.Instance.sideBarBlockerObject.SetActive (false);
    }
}
