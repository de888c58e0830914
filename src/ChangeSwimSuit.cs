/*
 * Handles a tap on a swim suit tile with star particles, aiming the camera at "Shirt". An unlocked
 * suit is applied through OutfitProperties.ChangeDress, like dresses, but saved with its own
 * setSwimSuitId. A locked suit is tried on after cloning the outfit and selecting the item, and
 * then a purchase popup is pushed 0.3 seconds later.
 */
using UnityEngine;

public class ChangeSwimSuit : MonoBehaviour
{
    /// <summary>
    /// Taken from the same GameObject in Start; OnClick reads it on every tap.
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
            Singleton<OutfitProperties>.Instance.ChangeDress (item.imageName);
            CreateOutfit.Instance.setSwimSuitId (item.imageName);
            CharacterOutfit.Instance.ChangeSwimSuit (item);
            ZoomAndLookAt.Instance.SetTarget ("Shirt");
            Singleton<EmitParticlesInGame>.Instance.EmitStarParticles ();

        } else {
            CreateOutfit.Instance.MakeClone ();
            GameManager.Instance.SetSelectedItem (item);
            Singleton<OutfitProperties>.Instance.ChangeDress (item.imageName);
            CharacterOutfit.Instance.TrySwimSuitTemporary (item, true);
            ZoomAndLookAt.Instance.SetTarget ("Shirt");
            Singleton<EmitParticlesInGame>.Instance.EmitStarParticles ();
            SideBarBlockerEnable.Instance.sideBarBlockerObject.SetActive (true);
            // The name must match showPopUp, which also releases the blocker raised just above.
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
