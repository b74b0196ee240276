/*
 * Applies an eyeshade from a button whose object name is its number, loading that name from both
 * MakeUp/eyeshade and DressUp/eyeshade. Both texture objects are switched on first, so the shade
 * appears even if they were hidden. Numbers above 6 do nothing.
 */
using UnityEngine;

public class SelectEyeshade : MonoBehaviour
{
	public UITexture eyeShadeTexture;

	public UITexture eyeShadeTexture2;

	public GameObject panelWindow;

	private int eyeShadeNumber;

	private void OnClick()
	{
		this.eyeShadeNumber = int.Parse(base.transform.name);
		if (this.eyeShadeNumber <= 6)
		{
			this.panelWindow.SetActive(false);
			this.eyeShadeTexture.gameObject.SetActive(true);
			this.eyeShadeTexture2.gameObject.SetActive(true);
			this.eyeShadeTexture.mainTexture = (Resources.Load("MakeUp/eyeshade/" + base.transform.name) as Texture);
			this.eyeShadeTexture2.mainTexture = (Resources.Load("DressUp/eyeshade/" + base.transform.name) as Texture);
			ShowSparkles.instance.ShowParticles();
		}
	}
}
