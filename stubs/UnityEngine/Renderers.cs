// Stand-in for Unity's renderers, particle systems and audio sources. Nothing is drawn or heard:
// renderers keep their materials and sorting, particle systems and audio sources keep whether
// they are playing, an audio source for its clip's length.
namespace UnityEngine
{
    public class Renderer : Component
    {
        bool instanced;

        public Material sharedMaterial;
        public string sortingLayerName = "Default";
        public int sortingOrder;

        /// <summary>The renderer's own copy of its shared material, made on first use, as in
        /// Unity.</summary>
        public Material material
        {
            get
            {
                if (!instanced)
                {
                    sharedMaterial = sharedMaterial == null ? new Material(name) : new Material(sharedMaterial);
                    instanced = true;
                }
                return sharedMaterial;
            }
            set
            {
                sharedMaterial = value;
                instanced = true;
            }
        }
    }

    public class MeshRenderer : Renderer
    {
    }

    public class SkinnedMeshRenderer : Renderer
    {
    }

    public class ParticleSystemRenderer : Renderer
    {
    }

    public class ParticleSystem : Component
    {
        float startedAt = float.NegativeInfinity;

        public float duration = 1f;

        public bool isPlaying
        {
            get { return Time.time - startedAt < duration; }
        }

        public void Play()
        {
            startedAt = Time.time;
        }
    }

    /// <summary>Unity's legacy particle emitter: it emits while emit is set.</summary>
    public class ParticleEmitter : Component
    {
        public bool emit;
    }

    public class AudioSource : Behaviour
    {
        float volumeLevel = 1f;
        bool playing;
        bool paused;
        float startedAt;
        float pausedAt;

        public AudioClip clip;
        public bool loop;
        public float minDistance = 1f;
        public float maxDistance = 500f;

        public float volume
        {
            get { return volumeLevel; }
            set { volumeLevel = Mathf.Clamp01(value); }
        }

        public bool isPlaying
        {
            get { return playing && !paused && clip != null && (loop || Time.unscaledTime - startedAt < clip.length); }
        }

        /// <summary>Plays the clip from the start, or on from where Pause left it.</summary>
        public void Play()
        {
            startedAt = paused ? Time.unscaledTime - (pausedAt - startedAt) : Time.unscaledTime;
            playing = true;
            paused = false;
        }

        public void Pause()
        {
            if (isPlaying)
            {
                paused = true;
                pausedAt = Time.unscaledTime;
            }
        }

        public void Stop()
        {
            playing = paused = false;
        }
    }
}
