/*
 * Sets this object's material texture to a Maps resource: the selected event's landmark when
 * GameManager is in event mode, otherwise the Paris map.
 */
using UnityEngine;

public class SetLandmarkBg : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        if (GameManager.Instance.isEventMood)
        {
            GetComponent<Renderer>().material.mainTexture = Resources.Load<Texture>("Maps/" + Singleton<EventsManager>.Instance._selectedEventLandmark);
        }
        else
        {
            GetComponent<Renderer>().material.mainTexture = Resources.Load<Texture>("Maps/Paris");
        }
    }
}
