using System;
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
			ParticleSystem component = base.GetComponent<ParticleSystem>();
			if (component != null)
			{
				this.ren = component.renderer;
			}
		}
	}

	/// <summary>
	/// A new material copy is built every frame, so a changed renderQueue is applied at once.
	/// </summary>
	private void Update()
	{
		if (this.ren != null)
		{
			this.mMat = new Material(this.ren.sharedMaterial);
			this.mMat.renderQueue = this.renderQueue;
			this.ren.material = this.mMat;
		}
	}

	/// <summary>
	/// Only the copy made last is destroyed here.
	/// </summary>
	private void OnDestroy()
	{
		if (this.mMat != null)
		{
			UnityEngine.Object.Destroy(this.mMat);
		}
	}
}
