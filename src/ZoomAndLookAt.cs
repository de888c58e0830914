using UnityEngine;

/// <summary>
/// Moves the closet camera, frame by frame, to the scene's target point named by SetTarget
/// (Face, Hands, Gown, Shirt, Pants, Feet).
/// </summary>
public class ZoomAndLookAt : MonoBehaviour
{
    private const float MOVE_SPEED = 3f;

    private static ZoomAndLookAt instance;
    public static ZoomAndLookAt Instance
    {
        get { return instance; }
    }

    public Camera zoomCamera;
    /// <summary>
    /// The points the camera moves to, each named after the body part it looks at.
    /// </summary>
    public Transform[] targets;

    private Transform currentTarget;

    void Awake()
    {
        instance = this;
    }

    public void SetTarget(string targetName)
    {
        for (int i = 0; i < targets.Length; i++)
        {
            if (targets[i].name == targetName)
            {
                currentTarget = targets[i];
            }
        }
    }

    void Update()
    {
        if (currentTarget == null)
        {
            return;
        }

        float t = MOVE_SPEED * Time.deltaTime;
        Vector3 from = zoomCamera.transform.position;
        Vector3 to = currentTarget.position;
        zoomCamera.transform.position = new Vector3(Mathf.Lerp(from.x, to.x, t), Mathf.Lerp(from.y, to.y, t), Mathf.Lerp(from.z, to.z, t));
    }
}
