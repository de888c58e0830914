/*
 * On click, clears the accessory: it stores empty ids and sets the model's accessory to null.
 */
using UnityEngine;

public class RemoveAccessory : MonoBehaviour {

   void OnClick()
    {
        OutfitProperties.Instance.ChangeAccessory("");
        CreateOutfit.Instance.setAccessoryId("");
        CharacterOutfit.Instance.ChangeAccessory(null);
    }
}
