/*
 * Handles a tap on a pants tile with star particles, aiming the camera at "Pants". Unlocked pants
 * are applied and saved through the bottom id, the same id skirts use. Locked pants are tried on
 * after the outfit is cloned and the item selected, and then a purchase popup is pushed after 0.3
 * seconds.
 */
using UnityEngine;

public class ChangePant : MonoBehaviour
{

    /// <summary>
    /// Filled in Start from the same GameObject; OnClick relies on it.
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
            Singleton<OutfitProperties>.Instance.ChangePants (item.imageName);
            CreateOutfit.Instance.setBottomId (item.imageName);  
            CharacterOutfit.Instance.ChangePants (item);
            ZoomAndLookAt.Instance.SetTarget ("Pants");
            Singleton<EmitParticlesInGame>.Instance.EmitStarParticles ();

        } else {
            CreateOutfit.Instance.MakeClone ();
            GameManager.Instance.SetSelectedItem (item);
            Singleton<OutfitProperties>.Instance.ChangePants (item.imageName);  
            CharacterOutfit.Instance.TryPantsTemporary (item, true);
            ZoomAndLookAt.Instance.SetTarget ("Pants");
            Singleton<EmitParticlesInGame>.Instance.EmitStarParticles ();
            SideBarBlockerEnable.Instance.sideBarBlockerObject.SetActive (true);
            // The name string must match showPopUp; the blocker set active just above is cleared
            // there.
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
