/*
 * Runs a chain of drag tools: cream, machine, shampo, then shower2 and nextBtn. As in
 * ToolsPanelOne, one script sits on each tool and branches on the object's name. OnTriggerStay
 * moves overlay alphas by 0.005 per physics step, so a full fade takes about 200 steps. Each stage
 * ends by clearing a flag on that same component. The tool's release branch in OnPress reads that
 * flag, retires the tool and enables the next one.
 */
using UnityEngine;

public class ToolsPanelTwo : MonoBehaviour
{
	public UITexture jhag2;

	public UITexture dust2;

	public UITexture gem3;

	public UITexture hairs;

	public GameObject shower;

	public GameObject waterfall;

	public GameObject cream;

	public GameObject machine;

	public GameObject shampo;

	public GameObject particles;

	public GameObject particles2;

	public GameObject nextBtn;

	/// <summary>
	/// These start true and are set false when their stage finishes. A false value means the tool
	/// hands over on its next release.
	/// </summary>
	private bool isCreamEnable = true;

	private bool isMachineEnable = true;

	private bool isShampoEnable = true;

	private bool shower1;

	private bool isNextBtnEnable;

	public GameObject helpBox5;

	public GameObject helpBox6;

	public GameObject helpBox7;

	private void OnPress(bool pressed)
	{
		if (base.transform.name == "cream" && pressed)
		{
			base.transform.GetComponent<TweenScale>().enabled = false;
			// The cream shows cream1 while held and cream2 after release. MakePixelPerfect resizes
			// the widget to each texture.
			base.transform.GetComponent<UITexture>().mainTexture = (Resources.Load("cream1") as Texture);
			base.transform.GetComponent<UITexture>().MakePixelPerfect();
			this.helpBox5.GetComponent<TweenScale>().PlayForward();
		}
		if (base.transform.name == "machine" && pressed)
		{
			base.transform.audio.Play();
			this.helpBox6.GetComponent<TweenScale>().PlayForward();
			base.transform.GetComponent<TweenScale>().enabled = false;
		}
		if (base.transform.name == "shampo" && pressed)
		{
			base.transform.GetComponent<TweenScale>().enabled = false;
			this.helpBox7.GetComponent<TweenScale>().PlayForward();
		}
		if (base.transform.name == "shower2" && pressed)
		{
			this.waterfall.particleEmitter.emit = true;
			this.waterfall.audio.Play();
		}
		if (base.transform.name == "cream" && !pressed)
		{
			base.transform.GetComponent<TweenScale>().enabled = true;
			base.transform.GetComponent<UITexture>().mainTexture = (Resources.Load("cream2") as Texture);
			base.transform.GetComponent<UITexture>().MakePixelPerfect();
			base.transform.localScale = Vector3.one;
			this.helpBox5.GetComponent<TweenScale>().PlayReverse();
			if (!this.isCreamEnable)
			{
				this.cream.collider.enabled = false;
				this.cream.GetComponent<TweenScale>().enabled = false;
				this.machine.collider.enabled = true;
				this.machine.GetComponent<TweenScale>().enabled = true;
			}
		}
		if (base.transform.name == "machine" && !pressed)
		{
			// Releasing the machine stops the particles that EnableShampo started on this
			// component.
			this.particles.particleEmitter.emit = false;
			base.transform.GetComponent<TweenScale>().enabled = true;
			this.helpBox6.GetComponent<TweenScale>().PlayReverse();
			base.transform.audio.Stop();
			base.transform.localScale = Vector3.one;
			if (!this.isMachineEnable)
			{
				this.machine.collider.enabled = false;
				this.machine.GetComponent<TweenScale>().enabled = false;
				this.shampo.collider.enabled = true;
				this.shampo.GetComponent<TweenScale>().enabled = true;
			}
		}
		if (base.transform.name == "shampo" && !pressed)
		{
			base.transform.GetComponent<TweenScale>().enabled = true;
			this.helpBox7.GetComponent<TweenScale>().PlayReverse();
			base.transform.localScale = Vector3.one;
			// When isShampoEnable is cleared, releasing the shampo only retires it. EnableShower
			// had already shown the shower during the trigger.
			if (!this.isShampoEnable)
			{
				this.shampo.collider.enabled = false;
				this.shampo.GetComponent<TweenScale>().enabled = false;
			}
		}
		if (base.transform.name == "shower2" && !pressed)
		{
			this.waterfall.particleEmitter.emit = false;
			this.waterfall.audio.Stop();
			// Once the next button is shown, releasing shower2 turns off the shower's collider and
			// fades it out.
			if (this.isNextBtnEnable)
			{
				this.shower.collider.enabled = false;
				this.shower.GetComponent<TweenAlpha>().PlayReverse();
			}
		}
	}

	private void OnTriggerEnter(Collider col)
	{
	}

	private void OnTriggerStay(Collider col)
	{
		if (base.transform.name == "cream" && col.transform.name == "hairs")
		{
			// Spreading cream raises dust2, which the machine later lowers.
			this.dust2.alpha += 0.005f;
			if (this.dust2.alpha >= 1f)
			{
				this.helpBox5.GetComponent<TweenScale>().PlayReverse();
				this.EnableMachine();
			}
		}
		if (base.transform.name == "shower2" && col.transform.name == "jhag2")
		{
			this.jhag2.alpha -= 0.005f;
			this.gem3.alpha -= 0.005f;
			// The isNextBtnEnable check makes EnableNextBtn run once, even though the trigger
			// keeps firing after jhag2 drops below 0. Without it, the sound would restart on every
			// step.
			if (this.jhag2.alpha < 0f && !this.isNextBtnEnable)
			{
				this.EnableNextBtn();
			}
		}
		if (base.transform.name == "machine" && col.transform.name == "dust2")
		{
			this.dust2.alpha -= 0.005f;
			// hairs fade together with dust2, at the same rate.
			this.hairs.alpha -= 0.005f;
			if (this.dust2.alpha < 0f)
			{
				this.helpBox6.GetComponent<TweenScale>().PlayReverse();
				this.EnableShampo();
			}
		}
		if (base.transform.name == "shampo" && col.transform.name == "jhag2")
		{
			this.jhag2.alpha += 0.005f;
			// The test is strictly greater than 1, so jhag2 must pass 1 before the shower appears.
			if (this.jhag2.alpha > 1f)
			{
				this.helpBox7.GetComponent<TweenScale>().PlayReverse();
				this.EnableShower();
			}
		}
	}

	private void EnableMachine()
	{
		this.isCreamEnable = false;
	}

	/// <summary>
	/// Runs on the machine. The particles started here stop when the machine is released.
	/// </summary>
	private void EnableShampo()
	{
		this.particles.particleEmitter.emit = true;
		this.isMachineEnable = false;
	}

	private void EnableShower()
	{
		this.isShampoEnable = false;
		this.shower.SetActive(true);
	}

	/// <summary>
	/// Shows particles2 and plays its sound together with the next button.
	/// </summary>
	private void EnableNextBtn()
	{
		this.particles2.SetActive(true);
		this.particles2.audio.Play();
		this.isNextBtnEnable = true;
		this.nextBtn.SetActive(true);
	}
}
