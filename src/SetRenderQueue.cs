using UnityEngine;

public class SetRenderQueue : MonoBehaviour {
	public int renderQueue;
	private Material mMat;
	private Renderer ren;
	// Use this for initialization
	void Start () {
		ren = GetComponent<Renderer>();
		// Falls back to the ParticleSystem's renderer when the object has no other renderer.
		if(ren == null)
		{
			// particle system にも対応しておこう
			var ps = GetComponent<ParticleSystem>();
			if(ps != null)
			{
				ren = ps.GetComponent<Renderer>();
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
		// Each frame copies the shared material with the chosen render queue and destroys the copy
		// from the previous frame.
		if(ren != null)
		{
			Material oldMat = mMat;
			mMat = new Material(ren.sharedMaterial);
			mMat.renderQueue = renderQueue;
			ren.material = mMat;
			if(oldMat != null) Destroy(oldMat);
		}
	}

	void OnDestroy()
	{
		// Destroys the last copy, which nothing else releases.
		if(mMat != null) Destroy(mMat);
	}
}
