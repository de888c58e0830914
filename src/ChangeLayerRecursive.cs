/*
 * Once at start, puts the character hierarchy on the "Character" layer and the wardrobe hierarchy
 * on "Default".
 */
using UnityEngine;

public class ChangeLayerRecursive : MonoBehaviour
{

    public Transform character;
    public Transform wardrobe;

    // Use this for initialization
    void Start ()
    {
        SetLayerRecursively (character, LayerMask.NameToLayer ("Character"));
        SetLayerRecursively (wardrobe, LayerMask.NameToLayer ("Default"));
    }

    /// <summary>
    /// Sets the layer on obj and then on each descendant, depth first, because enumerating a
    /// Transform yields only its direct children. A null root is skipped.
    /// </summary>
    void SetLayerRecursively (Transform obj, int newLayer)
    {
        if (null == obj) {
            return;
        }
        obj.gameObject.layer = newLayer;

        foreach (Transform child in obj) {
            if (null == child) {
                continue;
            }
            SetLayerRecursively (child, newLayer);
        }
    }
}
