/*
 * Applies an eyebrow from a button whose object name is its number, loading that name from both
 * MakeUp/eyebrow and DressUp/eyebrow. Numbers above 6 do nothing, and there is no purchase path.
 */
using UnityEngine;

public class SelectEyebrow : MonoBehaviour
{
	public UITexture eyeBrowTexture;

	public UITexture eyeBrowTexture2;

	public GameObject panelWindow;

	private int eyeBrowNumber;

	private void OnClick()
	{
		this.eyeBrowNumber = int.Parse(base.transform.name);
		if (this.eyeBrowNumber <= 6)
		{
			this.panelWindow.SetActive(false);
			this.eyeBrowTexture.mainTexture = (Resources.Load("MakeUp/eyebrow/" + base.transform.name) as Texture);
			this.eyeBrowTexture2.mainTexture = (Resources.Load("DressUp/eyebrow/" + base.transform.name) as Texture);
			ShowSparkles.instance.ShowParticles();
		}
	}
}
