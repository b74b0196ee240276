/*
 * Applies a blush chosen by clicking a button, or asks to buy the blush pack. The button's object
 * name is both the item number and the texture's file name under MakeUp/blushon.
 */
using UnityEngine;

public class SelectBlushOn : MonoBehaviour
{
	public UITexture eyeBlushonTexture;

	public GameObject panelWindow;

	private int blushOnNumber;

	private void OnClick()
	{
		// The name must parse as an integer or int.Parse throws. Numbers up to 3 are free; higher
		// ones need GameIDs.Instance.Blush.
		this.blushOnNumber = int.Parse(base.transform.name);
		if (this.blushOnNumber <= 3)
		{
			this.panelWindow.SetActive(false);
			this.eyeBlushonTexture.gameObject.SetActive(true);
			this.eyeBlushonTexture.mainTexture = (Resources.Load("MakeUp/blushon/" + base.transform.name) as Texture);
			ShowSparkles.instance.ShowParticles();
		}
		else if (this.blushOnNumber > 3 && GameIDs.Instance.Blush)
		{
			this.panelWindow.SetActive(false);
			this.eyeBlushonTexture.gameObject.SetActive(true);
			this.eyeBlushonTexture.mainTexture = (Resources.Load("MakeUp/blushon/" + base.transform.name) as Texture);
			ShowSparkles.instance.ShowParticles();
		}
		else
		{
			// A locked button, such as one named 5 while Blush is false, only requests the pack
			// and leaves the face unchanged.
			Store.Instance.RequestPackage("com.iconic.kims.leg.spa.and.dressup.blushes");
		}
	}
}
