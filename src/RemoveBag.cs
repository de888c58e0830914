/*
 * On click, clears the bag: it stores empty ids and sets the model's bag to null.
 */
using UnityEngine;

public class RemoveBag : MonoBehaviour {

    void OnClick()
    {
        OutfitProperties.Instance.ChangeBag("");
        CreateOutfit.Instance.setBagId("");
        CharacterOutfit.Instance.ChangeBag(null);
    }
}
