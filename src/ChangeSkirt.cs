/*
 * Handles a tap on a skirt tile, aiming the camera at "Pants" and emitting star particles. An
 * unlocked skirt is applied and saved through the bottom id, dropping a saved gown. A locked skirt
 * is tried on after cloning and selection, and then a purchase popup is pushed after 0.3 seconds.
 */
using UnityEngine;

public class ChangeSkirt : MonoBehaviour
{
    /// <summary>
    /// Fetched in Start from this GameObject.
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
            Singleton<OutfitProperties>.Instance.ChangeSkirt (item.imageName);
            CreateOutfit.Instance.setBottomId (item.imageName);  

            // A skirt cannot sit under a saved gown. A dress id such as "gown_red" is cleared,
            // while one without "gown_" is kept; this mirrors ChangeGown clearing the bottom id.
            if (CreateOutfit.Instance._outfit.dressId.Contains ("gown_")) {
                CreateOutfit.Instance.setDressId (string.Empty);
            }

            CharacterOutfit.Instance.ChangeSkirt (item);
            ZoomAndLookAt.Instance.SetTarget ("Pants");
            Singleton<EmitParticlesInGame>.Instance.EmitStarParticles ();

        } else {
            CreateOutfit.Instance.MakeClone ();
            GameManager.Instance.SetSelectedItem (item);
            Singleton<OutfitProperties>.Instance.ChangeSkirt (item.imageName);
            CharacterOutfit.Instance.TrySkirtTemporary (item, true);
            ZoomAndLookAt.Instance.SetTarget ("Pants");
            Singleton<EmitParticlesInGame>.Instance.EmitStarParticles ();
            SideBarBlockerEnable.Instance.sideBarBlockerObject.SetActive (true);
            // showPopUp is resolved by its string name after the delay.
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
