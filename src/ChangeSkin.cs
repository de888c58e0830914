using UnityEngine;

/// <summary>
/// Skin button. The tile is named after its skin texture, so a tap puts that skin on.
/// </summary>
public class ChangeSkin : MonoBehaviour
{

    void OnClick ()
    {
        Singleton<OutfitProperties>.Instance.ChangeSkinTone (gameObject.name);
    }
}
