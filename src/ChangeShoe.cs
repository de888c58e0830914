/*
 * Handles a tap on a shoe tile, aiming the camera at the feet. Unlocked shoes are applied and
 * saved as the shoes id. Locked shoes are tried on after the outfit is cloned and the item marked
 * selected, and then a purchase confirmation popup is pushed 0.3 seconds later while a sidebar
 * blocker is held.
 */
using UnityEngine;

public class ChangeShoe : MonoBehaviour
{

    /// <summary>
    /// Set in Start from the same GameObject; OnClick needs it non-null.
    /// </summary>
    ItemsExtended item;

    // Use this for initialization
    void Start ()
    {
        item = GetComponent<ItemsExtended> ();
    }

    void OnClick ()
    {
        if (item.isLocked == false) {
            Singleton<OutfitProperties>.Instance.ChangeShoes (item.imageName);
            CreateOutfit.Instance.setShoesId (item.imageName);  
            CharacterOutfit.Instance.ChangeShoes (item);
            ZoomAndLookAt.Instance.SetTarget ("Feet");
            SoundManager.Instance.PlayRandomSFXClip ();

        } else {
            CreateOutfit.Instance.MakeClone ();
            GameManager.Instance.SetSelectedItem (item);
            Singleton<OutfitProperties>.Instance.ChangeShoes (item.imageName);
            CharacterOutfit.Instance.TryShoesTemporary (item, true);
            ZoomAndLookAt.Instance.SetTarget ("Feet");
            SoundManager.Instance.PlayRandomSFXClip ();
            SideBarBlockerEnable.Instance.sideBarBlockerObject.SetActive (true);
            // The string must match showPopUp, which also turns the blocker back off.
            Invoke ("showPopUp", 0.3f);
        }
    }

    void showPopUp ()
    {
        PopUpPanel.Instance.SetPopUpType (PopUpPanel.Type.PurchaseConfirmation);
        MenuManager.Instance.PushMenu (GameManager.GameState.Popup);
        SideBarBlockerEnable.Instance.sideBarBlockerObject.SetActive (false);
    }
}
