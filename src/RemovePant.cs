/*
 * On click, clears the pants: it stores empty ids and sets the model's pants to null.
 */
using UnityEngine;

public class RemovePant : MonoBehaviour {
    void OnClick()
    {
        OutfitProperties.Instance.ChangePants("");
        CreateOutfit.Instance.setBottomId("");
        CharacterOutfit.Instance.ChangePants(null);
    }
}
