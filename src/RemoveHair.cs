using UnityEngine;

public class RemoveHair : MonoBehaviour {
    void OnClick()
    {
        // An empty id means the default hair, and the model gets null.
        OutfitProperties.Instance.ChangeHairs("");
        CreateOutfit.Instance.setHairsId("");
        CharacterOutfit.Instance.ChangeHairs(null);
    }
}
