using UnityEngine;

/// <summary>
/// Base for the scene's one-of-a-kind components. Instance is the scene's T, kept from its Awake
/// (so it is found while its object is hidden) or else looked up among the active objects; it is
/// looked up again when the kept one has been destroyed.
/// </summary>
public class Singleton<T> : MonoBehaviour where T : MonoBehaviour
{
    private static T instance;

    public static T Instance
    {
        get
        {
            if (instance == null)
            {
                instance = FindObjectOfType<T>();
            }
            return instance;
        }
    }

    void Awake()
    {
        instance = this as T;
    }
}
