/*
 * Puts this particle system's renderer on the "foreground" sorting layer at order 4000 when it
 * starts.
 */
using UnityEngine;

public class ParticleSortingLayer : MonoBehaviour {
    void Start()
    {
        GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingLayerName = "foreground";
        GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingOrder = 4000;
    }
}
