/*
 * Pans and zooms the attached orthographic camera from mouse clicks on scene colliders. Update
 * uses Mathf.Lerp to ease the size toward 1.5 while clicked is set and toward 2 otherwise, panning
 * toward target only in the second case. The flag clears once the size exceeds 1.9, and a final
 * clamp keeps the size between 1.5 and 2.
 */
using UnityEngine;

public class OrthographicZoom : MonoBehaviour
{
  private Vector3 defaultCenter;
  private float defaultHeight;
  private Vector3 target;
  private bool clicked = true;
  public Transform targetImage;
  public UITexture detailedMapTexture;

	// Use this for initialization
	void Start ()
    {
        defaultCenter = GetComponent<Camera>().transform.position;
        target = defaultCenter;
        defaultHeight = 2f * GetComponent<Camera>().orthographicSize;
    }
	
	// Update is called once per frame
	void Update ()
    {
	    if (Input.GetMouseButtonDown(0))
          target = GetTarget();

        if(Input.GetKeyDown(KeyCode.R))
            OrthoZoom(defaultCenter.x, defaultCenter.y);


        if (!clicked)
        {
            GetComponent<Camera>().orthographicSize = Mathf.Lerp(GetComponent<Camera>().orthographicSize, 2, Time.smoothDeltaTime);
            // Each axis moves a smoothDeltaTime fraction of the remaining distance: x at 0 heading
            // for 5 with a step of 0.02 becomes 0.1. z stays at the starting depth.
            GetComponent<Camera>().transform.position = new Vector3(Mathf.Lerp(GetComponent<Camera>().transform.position.x, target.x, Time.smoothDeltaTime), Mathf.Lerp(GetComponent<Camera>().transform.position.y,
            target.y, Time.smoothDeltaTime), defaultCenter.z);
        }
        if (clicked)
        {           
            GetComponent<Camera>().orthographicSize = Mathf.Lerp(GetComponent<Camera>().orthographicSize, 1.5f, Time.smoothDeltaTime);
        }
        if (GetComponent<Camera>().orthographicSize > 1.9f)
            clicked = false;
        GetComponent<Camera>().orthographicSize = Mathf.Clamp(GetComponent<Camera>().orthographicSize, 1.5f, 2.0f);

    }


    void OrthoZoom(float x, float y)
    {
        GetComponent<Camera>().transform.position = new Vector3(x, y, defaultCenter.z);
        // Matching target to the new position stops Update from sliding back toward an earlier
        // click.
        target = GetComponent<Camera>().transform.position;
    }

    Vector3 GetTarget()
    {
        RaycastHit hit = new RaycastHit();
        // A miss keeps the old target and leaves clicked unchanged.
        if (!Physics.Raycast(GetComponent<Camera>().ScreenPointToRay(Input.mousePosition), out hit))
            return target;
        clicked = true;
        return hit.point;
    }
}
