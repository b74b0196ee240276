/*
 * Start stores the component in a static instance used by the Select scripts. ShowParticles turns
 * emission on, plays the sound, and uses Invoke to switch emission off 0.01 seconds later.
 */
using UnityEngine;

public class ShowSparkles : MonoBehaviour
{
	public GameObject particles;

	public static ShowSparkles instance;

	private void Start()
	{
		ShowSparkles.instance = this;
	}

	public void ShowParticles()
	{
		this.particles.particleEmitter.emit = true;
		this.particles.audio.Play();
		base.Invoke("StopParticles", 0.01f);
	}

	private void StopParticles()
	{
		this.particles.particleEmitter.emit = false;
	}
}
