/*
 * On click, replaces the gown with the shirt_01_01 and pants_02 pieces, stores those ids, and
 * clears the gown from the model.
 */
using UnityEngine;

public class RemoveGown : MonoBehaviour
{
    void OnClick()
    {
        OutfitProperties.Instance.ChangeDress("shirt_01_01");
        OutfitProperties.Instance.ChangeBottoms("pants_02");
        CreateOutfit.Instance.setDressId("shirt_01_01");
        CreateOutfit.Instance.setBottomId("pants_02");
        CharacterOutfit.Instance.ChangeGown(null);
    }
}
