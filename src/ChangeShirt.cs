/*
 * Handles a tap on a shirt tile with star particles, aiming the camera at "Shirt". An unlocked
 * shirt goes through the dress slot and is saved with setDressId, the same id gowns use. A locked
 * shirt is tried on after cloning and selection, followed by a purchase popup after 0.3 seconds.
 */
using UnityEngine;

public class ChangeShirt : MonoBehaviour
{
    /// <summary>
    /// Assigned in Start from this GameObject and read on each click.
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
            Singleton<OutfitProperties>.Instance.ChangeDress (item.imageName);
            CreateOutfit.Instance.setDressId (item.imageName);
            CharacterOutfit.Instance.ChangeShirt (item);
            ZoomAndLookAt.Instance.SetTarget ("Shirt");
            Singleton<EmitParticlesInGame>.Instance.EmitStarParticles ();
                
        } else {
            CreateOutfit.Instance.MakeClone ();
            GameManager.Instance.SetSelectedItem (item);
            Singleton<OutfitProperties>.Instance.ChangeShirt (item.imageName);
            CharacterOutfit.Instance.TryShirtTemporary (item, true);
            ZoomAndLookAt.Instance.SetTarget ("Shirt");
            Singleton<EmitParticlesInGame>.Instance.EmitStarParticles ();
            SideBarBlockerEnable.Instance.sideBarBlockerObject.SetActive (true);
            // Invoke calls showPopUp by name, so renaming it silently drops the popup.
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
