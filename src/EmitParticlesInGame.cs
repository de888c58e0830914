using UnityEngine;

/// <summary>
/// Plays the closet's star burst when the character puts on a garment.
/// </summary>
public class EmitParticlesInGame : Singleton<EmitParticlesInGame>
{
    public ParticleSystem starParticles;

    public void EmitStarParticles()
    {
        starParticles.Play();
    }
}
