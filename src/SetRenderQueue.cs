using UnityEngine;

public class SetRenderQueue : MonoBehaviour
{
	public int renderQueue;

	private Material mMat;

	private Renderer ren;

	private void Start()
	{
		this.ren = this.renderer;
		if (this.ren == null)
		{
			ParticleSystem particleSystem = base.GetComponent<ParticleSystem>();
			if (particleSystem != null)
			{
				this.ren = particleSystem.renderer;
			}
		}
	}

	/// <summary>
	/// The material copy is built once, and its renderQueue is set every frame, so a changed
	/// renderQueue is applied at once.
	/// </summary>
	private void Update()
	{
		if (this.ren != null)
		{
			if (this.mMat == null)
			{
				this.mMat = new Material(this.ren.sharedMaterial);
				this.ren.material = this.mMat;
			}
			this.mMat.renderQueue = this.renderQueue;
		}
	}

	/// <summary>
	/// The copy is destroyed here.
	/// </summary>
	private void OnDestroy()
	{
		if (this.mMat != null)
		{
			UnityEngine.Object.Destroy(this.mMat);
		}
	}
}
