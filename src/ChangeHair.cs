/*
 * Handles a tap on a hair tile, with the camera aimed at the face in both cases. Unlocked hair is
 * applied and its image name stored as the hairs id. Locked hair is tried on after the outfit is
 * cloned and the item selected, while a sidebar blocker is held up until a delayed purchase popup
 * is pushed.
 */
using UnityEngine;

public class ChangeHair : MonoBehaviour
{

    /// <summary>
    /// Taken from this GameObject in Start and read on every click.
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
            Singleton<OutfitProperties>.Instance.ChangeHairs (item.imageName);
            CreateOutfit.Instance.setHairsId (item.imageName);
            CharacterOutfit.Instance.ChangeHairs (item);
            ZoomAndLookAt.Instance.SetTarget ("Face");
            SoundManager.Instance.PlayRandomSFXClip ();
            
        } else {
            CreateOutfit.Instance.MakeClone ();
            GameManager.Instance.SetSelectedItem (item);
            Singleton<OutfitProperties>.Instance.ChangeHairs (item.imageName);
            CharacterOutfit.Instance.TryHairsTemporary (item, true);
            ZoomAndLookAt.Instance.SetTarget ("Face");
            SoundManager.Instance.PlayRandomSFXClip ();
            SideBarBlockerEnable.Instance.sideBarBlockerObject.SetActive (true);
            // The string name must match showPopUp exactly, and the blocker raised above stays on
            // for these 0.3 seconds.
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
