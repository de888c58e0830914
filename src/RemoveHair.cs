using UnityEngine;

/// <summary>
/// A click on this button leaves the outfit unchanged.
/// </summary>
public class RemoveHair : MonoBehaviour {
    void OnClick()
    {
        
    }
}
