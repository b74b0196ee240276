/*
 * Applies an eyelash style chosen by clicking a button. The object name gives the item number and
 * the file name, which is loaded from both MakeUp/eyelash and DressUp/eyelash so the two textures
 * match.
 */
using UnityEngine;

public class SelectEyelash : MonoBehaviour
{
	public UITexture eyeLashTexture;

	public UITexture eyeLashTexture2;

	public GameObject panelWindow;

	private int eyelashNumber;

	private void OnClick()
	{
		// Numbers up to 3 are free. Higher ones need GameIDs.Instance.Eyelashes; otherwise the
		// eyelashes pack is requested and nothing changes.
		this.eyelashNumber = int.Parse(base.transform.name);
		if (this.eyelashNumber <= 3)
		{
			this.panelWindow.SetActive(false);
			this.eyeLashTexture.mainTexture = (Resources.Load("MakeUp/eyelash/" + base.transform.name) as Texture);
			this.eyeLashTexture2.mainTexture = (Resources.Load("DressUp/eyelash/" + base.transform.name) as Texture);
			ShowSparkles.instance.ShowParticles();
		}
		else if (this.eyelashNumber > 3 && GameIDs.Instance.Eyelashes)
		{
			this.panelWindow.SetActive(false);
			this.eyeLashTexture.mainTexture = (Resources.Load("MakeUp/eyelash/" + base.transform.name) as Texture);
			this.eyeLashTexture2.mainTexture = (Resources.Load("DressUp/eyelash/" + base.transform.name) as Texture);
			ShowSparkles.instance.ShowParticles();
		}
		else
		{
			Store.Instance.RequestPackage("com.iconic.kims.leg.spa.and.dressup.eyelashes");
		}
	}
}
