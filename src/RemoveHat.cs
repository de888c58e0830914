/*
 * On click, clears the hat: it stores empty ids and sets the model's hat to null.
 */
using UnityEngine;

public class RemoveHat : MonoBehaviour {

    void OnClick()
    {
        OutfitProperties.Instance.ChangeHat("");
        CreateOutfit.Instance.setHatId("");
        CharacterOutfit.Instance.ChangeHat(null);
    }
}
