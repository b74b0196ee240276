/*
 * Applies a lipstick chosen by clicking a button. The object name gives the item number and the
 * file name, which is loaded from both MakeUp/lips and DressUp/lips so the two textures match.
 */
using UnityEngine;

public class SelectLipstick : MonoBehaviour
{
	public UITexture lipstickTexture;

	public UITexture lipstickTexture2;

	public GameObject panelWindow;

	private int lipstickNumber;

	private void OnClick()
	{
		// Numbers up to 3 are free. Higher ones need GameIDs.Instance.Lips; otherwise the lips
		// pack is requested and nothing changes.
		this.lipstickNumber = int.Parse(base.transform.name);
		if (this.lipstickNumber <= 3)
		{
			this.panelWindow.SetActive(false);
			this.lipstickTexture.mainTexture = (Resources.Load("MakeUp/lips/" + base.transform.name) as Texture);
			this.lipstickTexture2.mainTexture = (Resources.Load("DressUp/lips/" + base.transform.name) as Texture);
			ShowSparkles.instance.ShowParticles();
		}
		else if (this.lipstickNumber > 3 && GameIDs.Instance.Lips)
		{
			this.panelWindow.SetActive(false);
			this.lipstickTexture.mainTexture = (Resources.Load("MakeUp/lips/" + base.transform.name) as Texture);
			this.lipstickTexture2.mainTexture = (Resources.Load("DressUp/lips/" + base.transform.name) as Texture);
			ShowSparkles.instance.ShowParticles();
		}
		else
		{
			Store.Instance.RequestPackage("com.iconic.kims.leg.spa.and.dressup.lips");
		}
	}
}
