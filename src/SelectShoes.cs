/*
 * Applies shoes from a button whose object name is its number, loading only the DressUp/shoes
 * texture. The shoe object is switched on before the texture is set.
 */
using UnityEngine;

public class SelectShoes : MonoBehaviour
{
	public UITexture shoeTexture;

	public GameObject panelWindow;

	private int shoeNumber;

	private void OnClick()
	{
		this.shoeNumber = int.Parse(base.transform.name);
		// Numbers up to 3 are free. Higher ones need GameIDs.Instance.Shoes; otherwise the shoes
		// pack is requested.
		if (this.shoeNumber <= 3)
		{
			this.panelWindow.SetActive(false);
			this.shoeTexture.gameObject.SetActive(true);
			this.shoeTexture.mainTexture = (Resources.Load("DressUp/shoes/" + base.transform.name) as Texture);
			ShowSparkles.instance.ShowParticles();
		}
		else if (this.shoeNumber > 3 && GameIDs.Instance.Shoes)
		{
			this.panelWindow.SetActive(false);
			this.shoeTexture.gameObject.SetActive(true);
			this.shoeTexture.mainTexture = (Resources.Load("DressUp/shoes/" + base.transform.name) as Texture);
			ShowSparkles.instance.ShowParticles();
		}
		else
		{
			Store.Instance.RequestPackage("com.iconic.kims.leg.spa.and.dressup.shoes");
		}
	}
}
