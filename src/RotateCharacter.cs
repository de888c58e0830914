/*
 * Spins this object about its own up axis while the left mouse button is held, but only when the
 * press started on a collider sharing this object's tag and no UI element is hovered. Horizontal
 * mouse motion is turned into degrees, and the first turn after each enable plays the assigned
 * hint tweens once.
 */
using UnityEngine;

public class RotateCharacter : MonoBehaviour {
    public Camera cam;
    /// <summary>
    /// Minimum seconds between rotation steps; the frame time is used instead when it is longer.
    /// </summary>
    private float interval;
    private float timer;
    private RaycastHit hit;
    private float currentXValue;
    /// <summary>
    /// Set only on the press frame, so every later step is compared with that frame's movement.
    /// </summary>
    private float previousXValue;
    private bool isTouched;

    public TweenAlpha[] characterSwipeTween;
    private bool characterSwipeEfftect = true;

    void OnEnable()
    {
        characterSwipeEfftect = true;
    }

    void Update ()
    {
        if(Input.GetMouseButtonDown(0))
        {
            //if none of the button is being hovered over, then we will alow rotation around the character
            if (UICamera.hoveredObject == null)
            {
                //get the direction of the mouse X axis first
                previousXValue = -Input.GetAxis("Mouse X");
                if (Physics.Raycast(cam.ScreenPointToRay(Input.mousePosition), out hit))
                {
                    if (hit.collider.transform.tag == transform.tag)
                        isTouched = true;
                }
            }
        }

        if (Input.GetMouseButton(0))
        {
            //if none of the button is being hovered over, then we will alow rotation around the character
            if (UICamera.hoveredObject == null)
            {
                float computedInterval = interval;
                if (Time.deltaTime > interval)
                {
                    computedInterval = Time.deltaTime;
                }

                // With interval at 0, a step needs the time held since the last step to reach this
                // frame's deltaTime.
                if (timer >= computedInterval)
                {
                    timer = 0;

                    if (isTouched)
                    {
                        currentXValue = -Input.GetAxis("Mouse X");
                        // Steps whose mouse speed barely differs from the press frame do not
                        // rotate.
                        if (HasMovedEnough(currentXValue, previousXValue, 0.03f))
                        {
                            float _rotationMultiplier = 10f;
                            // Ten degrees per unit of axis: a Mouse X of 0.5 becomes -0.5 and
                            // gives a turn of -5 degrees.
                            transform.rotation *= Quaternion.AngleAxis(currentXValue * _rotationMultiplier, Vector3.up);

                            if (characterSwipeEfftect)
                            {
                                characterSwipeEfftect = false;
                                // Both hint tweens restart from the beginning and play together; with
                                // one tween assigned, it plays alone.
                                if (characterSwipeTween.Length > 0)
                                {
                                    characterSwipeTween[0].ResetToBeginning();
                                    characterSwipeTween[0].tweenFactor = 0;
                                    characterSwipeTween[0].PlayForward();
                                }
                                if (characterSwipeTween.Length > 1)
                                {
                                    characterSwipeTween[1].ResetToBeginning();
                                    characterSwipeTween[1].tweenFactor = 0;
                                    characterSwipeTween[1].PlayForward();
                                }
                            }
                        }
                    }
                }

                timer += Time.deltaTime;
            }
        }

        // Releasing the button ends the drag, so a new press must hit the tagged collider again.
        if (Input.GetMouseButtonUp(0))
        {
            isTouched = false;
        }
    }

    /// <summary>
    /// Compares magnitudes only: previous 0.01 and current 0.05 differ by 0.04, which is above 0.03
    /// and counts, while -0.05 and 0.05 differ by 0 and do not.
    /// </summary>
    private bool HasMovedEnough(float current, float previous, float tolerance)
    {
        bool hasMoved = false;
        float currentAbsVal = Mathf.Abs(current);
        float previousAbsVal = Mathf.Abs(previous);
        float tollerranceAbsVal = Mathf.Abs(tolerance);

        float difference = previousAbsVal - currentAbsVal;
        difference = Mathf.Abs(difference);

        if (difference > tollerranceAbsVal)
        {
            hasMoved = true;
        }

        return hasMoved;
    }

    /// <summary>
    /// Public helper that deactivates the given object.
    /// </summary>
    public void DisableObject(GameObject g)
    {
        g.SetActive(false);
    }
}
