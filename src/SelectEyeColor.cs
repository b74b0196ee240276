/*
 * Applies an eye colour chosen by clicking a button. The object name gives the item number and the
 * file name, which is loaded from both MakeUp/eyes and DressUp/eyes so the two eye textures match.
 */
using UnityEngine;

public class SelectEyeColor : MonoBehaviour
{
	public UITexture eyeColorTexture;

	public UITexture eyeColorTexture2;

	public GameObject panelWindow;

	private int eyeColorNumber;

	private void OnClick()
	{
		// Numbers up to 3 are free. Higher ones need GameIDs.Instance.Eyelenses; without it the
		// eyelenses pack is requested and nothing changes.
		this.eyeColorNumber = int.Parse(base.transform.name);
		if (this.eyeColorNumber <= 3)
		{
			this.panelWindow.SetActive(false);
			this.eyeColorTexture.mainTexture = (Resources.Load("MakeUp/eyes/" + base.transform.name) as Texture);
			this.eyeColorTexture2.mainTexture = (Resources.Load("DressUp/eyes/" + base.transform.name) as Texture);
			ShowSparkles.instance.ShowParticles();
		}
		else if (this.eyeColorNumber > 3 && GameIDs.Instance.Eyelenses)
		{
			this.panelWindow.SetActive(false);
			this.eyeColorTexture.mainTexture = (Resources.Load("MakeUp/eyes/" + base.transform.name) as Texture);
			this.eyeColorTexture2.mainTexture = (Resources.Load("DressUp/eyes/" + base.transform.name) as Texture);
			ShowSparkles.instance.ShowParticles();
		}
		else
		{
			Store.Instance.RequestPackage("com.iconic.kims.leg.spa.and.dressup.eyelenses");
		}
	}
}
