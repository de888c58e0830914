/*
 * On click, clears the skirt: it stores empty ids and sets the model's skirt to null.
 */
using UnityEngine;

public class RemoveSkirt : MonoBehaviour {

    void OnClick()
    {
        OutfitProperties.Instance.ChangeSkirt("");
        CreateOutfit.Instance.setBottomId("");
        CharacterOutfit.Instance.ChangeSkirt(null);
    }
}
