/*
 * Handles a tap on a bag tile, with the camera sent to the hands either way. An unlocked bag is
 * applied and its image name stored as the bag id. A locked bag is tried on after the outfit is
 * cloned and the item selected, and then a purchase confirmation popup is pushed after 0.3
 * seconds.
 */
using UnityEngine;

public class ChangeBag : MonoBehaviour
{

    /// <summary>
    /// Set in Start from the same GameObject; OnClick needs it to be non-null.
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
            Singleton<OutfitProperties>.Instance.ChangeBag (item.imageName);
            CreateOutfit.Instance.setBagId (item.imageName);
            CharacterOutfit.Instance.ChangeBag (item);
            ZoomAndLookAt.Instance.SetTarget ("Hands");
            SoundManager.Instance.PlayRandomSFXClip ();

        } else if (item.isLocked) {
            CreateOutfit.Instance.MakeClone ();
            GameManager.Instance.SetSelectedItem (item);
            Singleton<OutfitProperties>.Instance.ChangeBag (item.imageName);
            CharacterOutfit.Instance.TryBagTemporary (item, true);
            ZoomAndLookAt.Instance.SetTarget ("Hands");
            SoundManager.Instance.PlayRandomSFXClip ();
            // The sidebar blocker stays active during the delay and is switched off again in
            // showPopUp.
            SideBarBlockerEnable.Instance.sideBarBlockerObject.SetActive (true);
            Invoke ("showPopUp", 0.3f);
        }
    }

    void showPopUp ()
    {
        PopUpPanel.Instance.SetPopUpType (PopUpPanel.Type.PurchaseConfirmation);
        MenuManager.Instance.PushMenu (GameManager.GameState.Popup);
        // The blocker is released only after the popup menu has been pushed.
        SideBarBlockerEnable.Instance.sideBarBlockerObject.SetActive (false);
    }
}
