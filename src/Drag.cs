/*
 * Makes this object follow the mouse through cameraUI while the left button is held in the
 * LevelSelection state, emitting particles only then and stopping emission otherwise.
 */
using UnityEngine;

public class Drag : MonoBehaviour
{
	float dist;
	Vector3 v3Offset; 
	Plane plane;
    public ParticleEmitter particle;
    public Camera cameraUI;
	
    void Update()
	{
        if (Input.GetMouseButton(0) && GameManager.Instance.currentState == GameManager.GameState.LevelSelection)
        {
            particle.emit = true;
            Vector3 objPos = cameraUI.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, -10));
            transform.position = objPos;
        }
        else
        {
            particle.emit = false;
        }
	}
	
}
