using UnityEngine;

/// <summary>
/// Skin button whose click handler does nothing, so tapping it changes nothing.
/// </summary>
public class ChangeSkin : MonoBehaviour
{

    void OnClick ()
    {
    }
}
