/*
 * Handles a tap on a hat tile and aims the camera at the face. An unlocked hat is applied and
 * saved as the hat id. A locked hat is tried on after cloning the outfit and marking the item
 * selected, and then a purchase confirmation popup is pushed 0.3 seconds later under a sidebar
 * blocker.
 */
using UnityEngine;

public class ChangeHat : MonoBehaviour
{

    /// <summary>
    /// Looked up in Start; OnClick reads isLocked and imageName from it.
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

            Singleton<OutfitProperties>.Instance.ChangeHat (item.imageName);
            CreateOutfit.Instance.setHatId (item.imageName);  
            CharacterOutfit.Instance.ChangeHat (item);
            ZoomAndLookAt.Instance.SetTarget ("Face");
            SoundManager.Instance.PlayRandomSFXClip ();

        } else {
            CreateOutfit.Instance.MakeClone ();
            GameManager.Instance.SetSelectedItem (item);
            Singleton<OutfitProperties>.Instance.ChangeHat (item.imageName);  
            CharacterOutfit.Instance.TryHatTemporary (item, true);
            ZoomAndLookAt.Instance.SetTarget ("Face");
            SoundManager.Instance.PlayRandomSFXClip ();
            SideBarBlockerEnable.Instance.sideBarBlockerObject.SetActive (true);
            // Invoke resolves showPopUp by its string name, so the method name must not change.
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
