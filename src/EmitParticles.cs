using UnityEngine;

/// <summary>
/// Plays the menus' star burst where the player tapped a level or a character.
/// </summary>
public class EmitParticles : MonoBehaviour
{
    private static EmitParticles instance;
    public static EmitParticles Instance
    {
        get { return instance; }
    }

    public ParticleSystem starParticles;

    void Awake()
    {
        instance = this;
    }

    public void EmitStarParticles(Vector3 position)
    {
        starParticles.transform.position = position;
        starParticles.Play();
    }
}
