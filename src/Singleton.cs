using UnityEngine;

/// <summary>
/// Base for the scene's one-of-a-kind components. Instance is the scene's T, looked up once and
/// kept; it is looked up again when the kept one has been destroyed.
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
}
