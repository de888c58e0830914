using UnityEngine;

/// <summary>
/// Holds the closet's side bar blocker, switched on while a try-on waits for its purchase popup.
/// </summary>
public class SideBarBlockerEnable : MonoBehaviour
{
    private static SideBarBlockerEnable instance;
    public static SideBarBlockerEnable Instance
    {
        get { return instance; }
    }

    public GameObject sideBarBlockerObject;

    void Awake()
    {
        instance = this;
    }
}
