/*
 * Runs a chain of drag tools, each unlocking the next: shampo, shower, maskTool and stick,
 * shower3, towel, brush, then nextBtn. The same script sits on every tool and branches on its own
 * object name. OnTriggerStay moves overlay alphas a little on each physics step while a tool
 * touches its target, and an Enable method runs once a threshold is crossed. Some Enable methods
 * switch tools at once. Others only set a flag on that same component, which its release branch in
 * OnPress reads, so the next tool appears when the player lets go.
 */
using UnityEngine;

public class ToolsPanelOne : MonoBehaviour
{
	public UITexture legFoam;

	public UITexture dust1;

	public UITexture gem4;

	public UITexture gem2;

	public UITexture gem1;

	public UITexture waterdrops;

	public GameObject shower;

	public GameObject waterfall;

	public GameObject shower3;

	public GameObject maskTool;

	public GameObject towel;

	public GameObject brush;

	public GameObject stick;

	public GameObject nextBtn;

	private bool isShowerEnable;

	private bool isTowelEnable;

	private bool isMaskEnable;

	private bool isBrushEnable;

	private bool isNextBtnEnable;

	public GameObject particles;

	public GameObject helpBox1;

	public GameObject helpBox2;

	public GameObject helpBox3;

	public GameObject helpBox4;

	/// <summary>
	/// NGUI calls this with pressed true on touch and false on release. The branches are separate
	/// ifs, so every one that matches this object's name and press state runs.
	/// </summary>
	private void OnPress(bool pressed)
	{
		if (base.transform.name == "shampo" && pressed)
		{
			// Switching off the scale tween and resetting the scale keeps the tool at its normal
			// size while held.
			base.transform.GetComponent<TweenScale>().enabled = false;
			base.transform.localScale = Vector3.one;
			this.helpBox1.GetComponent<TweenScale>().PlayForward();
		}
		if (base.transform.name == "shower" && pressed)
		{
			this.waterfall.particleEmitter.emit = true;
			this.waterfall.audio.Play();
		}
		if (base.transform.name == "shower3" && pressed)
		{
			this.waterfall.particleEmitter.emit = true;
			this.waterfall.audio.Play();
		}
		// This branch does not check pressed, so a touch or a release runs it. It turns off the
		// maskTool's own collider, so no further presses reach it, and shows the stick.
		if (base.transform.name == "maskTool")
		{
			this.particles.particleEmitter.emit = false;
			base.transform.GetComponent<TweenScale>().enabled = false;
			base.transform.localScale = Vector3.one;
			base.collider.enabled = false;
			this.stick.SetActive(true);
		}
		if (base.transform.name == "stick" && pressed)
		{
			this.helpBox2.GetComponent<TweenScale>().PlayForward();
		}
		if (base.transform.name == "stick" && !pressed)
		{
			this.helpBox2.GetComponent<TweenScale>().PlayReverse();
		}
		if (base.transform.name == "towel" && pressed)
		{
			this.particles.particleEmitter.emit = false;
			base.transform.GetComponent<TweenScale>().enabled = false;
			// The towel shows towel2 while held and towel1 after release. MakePixelPerfect resizes
			// the widget to fit each texture.
			base.transform.GetComponent<UITexture>().mainTexture = (Resources.Load("towel2") as Texture);
			base.transform.GetComponent<UITexture>().MakePixelPerfect();
			this.helpBox3.GetComponent<TweenScale>().PlayForward();
		}
		if (base.transform.name == "brush" && pressed)
		{
			base.transform.GetComponent<TweenScale>().enabled = false;
			base.transform.localScale = Vector3.one;
			this.helpBox4.GetComponent<TweenScale>().PlayForward();
		}
		if (base.transform.name == "shampo" && !pressed)
		{
			this.helpBox1.GetComponent<TweenScale>().PlayReverse();
			// isShowerEnable is set once the foam is full. After that the shampo stays still
			// instead of restarting its tween.
			if (!this.isShowerEnable)
			{
				base.transform.GetComponent<TweenScale>().enabled = true;
				base.transform.localScale = Vector3.one;
			}
		}
		if (base.transform.name == "shower" && !pressed)
		{
			this.waterfall.particleEmitter.emit = false;
			this.waterfall.audio.Stop();
			// Once the foam is washed off, release hands over to the mask tool.
			// isTowelEnable instead hands over to the towel.
			if (this.isMaskEnable)
			{
				this.shower.collider.enabled = false;
				this.maskTool.collider.enabled = true;
				this.shower.GetComponent<TweenAlpha>().PlayReverse();
				this.maskTool.GetComponent<TweenScale>().Play();
			}
			if (this.isTowelEnable)
			{
				this.shower.collider.enabled = false;
				this.towel.collider.enabled = true;
				this.shower.GetComponent<TweenAlpha>().PlayReverse();
				this.towel.GetComponent<TweenScale>().Play();
			}
		}
		if (base.transform.name == "shower3" && !pressed)
		{
			this.waterfall.particleEmitter.emit = false;
			this.waterfall.audio.Stop();
			// isTowelEnable is set by EnableTowel on this component once the dust is washed away.
			// Before that, releasing shower3 only stops the water.
			if (this.isTowelEnable)
			{
				this.shower3.collider.enabled = false;
				this.towel.collider.enabled = true;
				this.shower3.GetComponent<TweenAlpha>().PlayReverse();
				this.towel.GetComponent<TweenScale>().Play();
			}
		}
		if (base.transform.name == "towel" && !pressed)
		{
			base.transform.GetComponent<TweenScale>().enabled = true;
			base.transform.GetComponent<UITexture>().mainTexture = (Resources.Load("towel1") as Texture);
			base.transform.GetComponent<UITexture>().MakePixelPerfect();
			this.helpBox3.GetComponent<TweenScale>().PlayReverse();
			// EnableBrush sets this flag once the drops are dried. Only then does releasing the
			// towel retire it and hand over to the brush.
			if (this.isBrushEnable)
			{
				this.towel.collider.enabled = false;
				this.towel.GetComponent<TweenScale>().enabled = false;
				this.brush.collider.enabled = true;
				this.brush.GetComponent<TweenScale>().enabled = true;
			}
		}
		if (base.transform.name == "brush" && !pressed)
		{
			this.helpBox4.GetComponent<TweenScale>().PlayReverse();
			// After ShowNextBtn the brush stays still; before that it restarts its scale tween on
			// each release.
			if (!this.isNextBtnEnable)
			{
				base.transform.GetComponent<TweenScale>().enabled = true;
				base.transform.localScale = Vector3.one;
			}
		}
	}

	/// <summary>
	/// This runs on every physics step while the colliders overlap, so each alpha change is per
	/// step. At 0.005, foam rising from 0 reaches 1 after about 200 steps.
	/// </summary>
	private void OnTriggerStay(Collider col)
	{
		if (base.transform.name == "shampo" && col.transform.name == "gem4")
		{
			this.legFoam.alpha += 0.005f;
			if (!base.transform.audio.isPlaying)
			{
				base.transform.audio.Play();
			}
			if (this.legFoam.alpha >= 1f)
			{
				this.helpBox1.GetComponent<TweenScale>().PlayReverse();
				base.transform.audio.Stop();
				this.EnableShower();
			}
		}
		if (base.transform.name == "shower" && col.transform.name == "jhag1")
		{
			// gem4 is hidden as soon as the shower touches jhag1.
			this.gem4.gameObject.SetActive(false);
			this.legFoam.alpha -= 0.005f;
			// Once the foam is below 0, EnableMask runs again on each later step of contact. It
			// only repeats the same state.
			if (this.legFoam.alpha < 0f)
			{
				this.EnableMask();
			}
		}
		if (base.transform.name == "stick" && col.transform.name == "gem2")
		{
			this.dust1.alpha += 0.005f;
			if (!base.transform.audio.isPlaying)
			{
				base.transform.audio.Play();
			}
			if (this.dust1.alpha >= 1f)
			{
				this.helpBox2.GetComponent<TweenScale>().PlayReverse();
				base.transform.audio.Stop();
				this.EnableShower2();
			}
		}
		if (base.transform.name == "shower3" && col.transform.name == "dust")
		{
			this.gem2.gameObject.SetActive(false);
			this.dust1.alpha -= 0.005f;
			// Washing the dust off raises waterdrops at the same rate, which gives the towel drops
			// to dry.
			this.waterdrops.alpha += 0.005f;
			if (this.dust1.alpha < 0f)
			{
				this.EnableTowel();
			}
		}
		if (base.transform.name == "towel" && col.transform.name == "water")
		{
			// This fades at twice the shower's rate: from an alpha of 1 it drops below 0 after
			// about 100 steps.
			this.waterdrops.alpha -= 0.01f;
			if (this.waterdrops.alpha < 0f)
			{
				this.helpBox3.GetComponent<TweenScale>().PlayReverse();
				this.EnableBrush();
			}
		}
		if (base.transform.name == "brush" && col.transform.name == "gem1")
		{
			// At 0.007, gem1 falls from 1 to below 0 after about 143 steps.
			this.gem1.alpha -= 0.007f;
			if (this.gem1.alpha < 0f)
			{
				this.helpBox4.GetComponent<TweenScale>().PlayReverse();
				this.ShowNextBtn();
			}
		}
	}

	/// <summary>
	/// Stops the shampo and stick sounds when they leave their target, so those sounds play only
	/// during contact.
	/// </summary>
	private void OnTriggerExit(Collider col)
	{
		if (base.transform.name == "shampo" && col.transform.name == "gem4")
		{
			base.transform.audio.Stop();
		}
		if (base.transform.name == "stick" && col.transform.name == "gem2")
		{
			base.transform.audio.Stop();
		}
	}

	/// <summary>
	/// Runs on the shampo component. Turning off its collider ends its triggers and presses, and
	/// the shower takes over.
	/// </summary>
	private void EnableShower()
	{
		this.shower.SetActive(true);
		this.isShowerEnable = true;
		base.transform.collider.enabled = false;
		base.transform.GetComponent<TweenScale>().enabled = false;
	}

	/// <summary>
	/// Runs on the stick: swaps shower for shower3, turns on dust1's collider and hides the stick
	/// itself.
	/// </summary>
	private void EnableShower2()
	{
		this.shower.SetActive(false);
		this.shower3.SetActive(true);
		this.dust1.collider.enabled = true;
		this.stick.SetActive(false);
		this.helpBox2.GetComponent<TweenScale>().PlayReverse();
		this.isMaskEnable = false;
	}

	/// <summary>
	/// Runs on the shower component. The flag set here makes the shower's next release hand over to
	/// the maskTool. legFoam is hidden because its alpha is now below 0.
	/// </summary>
	private void EnableMask()
	{
		this.particles.particleEmitter.emit = true;
		this.isMaskEnable = true;
		this.legFoam.gameObject.SetActive(false);
	}

	/// <summary>
	/// Runs on shower3. The flag set here makes the next release of shower3 hand over to the towel.
	/// </summary>
	private void EnableTowel()
	{
		this.particles.particleEmitter.emit = true;
		this.isMaskEnable = false;
		this.isTowelEnable = true;
	}

	private void EnableBrush()
	{
		this.isBrushEnable = true;
	}

	/// <summary>
	/// Turning off the brush collider stops further brush triggers, so this step ends the sequence.
	/// </summary>
	private void ShowNextBtn()
	{
		this.brush.collider.enabled = false;
		this.isNextBtnEnable = true;
		this.nextBtn.SetActive(true);
	}
}
