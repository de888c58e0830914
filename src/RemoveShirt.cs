/*
 * On click, clears the shirt: it stores empty ids and sets the model's shirt to null.
 */
using UnityEngine;

public class RemoveShirt : MonoBehaviour {

    void OnClick()
    {
        OutfitProperties.Instance.ChangeDress("");
        CreateOutfit.Instance.setDressId("");
        CharacterOutfit.Instance.ChangeShirt(null);
    }
}
