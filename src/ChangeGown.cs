/*
 * Handles a tap on a gown tile, marked with star particles rather than a sound. An unlocked gown
 * goes through the dress slot, is stored as the dress id and has the camera aimed at it. A locked
 * gown is cloned, selected and tried on, and a purchase popup is pushed after 0.3 seconds.
 */
using UnityEngine;

public class ChangeGown : MonoBehaviour
{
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
            CreateOutfit.Instance.setDressId (item.imageName);
            // A gown replaces any saved bottom, so the bottom id is cleared here; ChangeSkirt does
            // the reverse and clears a saved gown.
            CreateOutfit.Instance.setBottomId (string.Empty);
            CharacterOutfit.Instance.ChangeGown (item);
            ZoomAndLookAt.Instance.SetTarget ("Gown");
            Singleton<EmitParticlesInGame>.Instance.EmitStarParticles ();

        } else if (item.isLocked) {
            CreateOutfit.Instance.MakeClone ();
            GameManager.Instance.SetSelectedItem (item);
            Singleton<OutfitProperties>.Instance.ChangeDress (item.imageName);
            CharacterOutfit.Instance.TryGownTemporary (item, true);
            ZoomAndLookAt.Instance.SetTarget ("Gown");
            Singleton<EmitParticlesInGame>.Instance.EmitStarParticles ();
            SideBarBlockerEnable.Instance.sideBarBlockerObject.SetActive (true);
            // showPopUp is found by name, so renaming it silently stops the popup.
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
