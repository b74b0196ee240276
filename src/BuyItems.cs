/*
 * Handles the purchase buttons and the Android back key. Start subscribes to the native alert's
 * button event, so the quit dialog opened in Update reports its choice to alertButtonClicked. Each
 * Purchase method passes one fixed product id to Store.Instance.RequestPackage, which starts an
 * in-app purchase. Nothing is returned here; Store routes the billing plugin's purchase-succeeded
 * event to GameIDs.
 */
using UnityEngine;

public class BuyItems : MonoBehaviour
{
	private void Start()
	{
		EtceteraAndroidManager.alertButtonClickedEvent += this.alertButtonClicked;
	}

	/// <summary>
	/// The back key raises the quit dialog. Its answer comes back to alertButtonClicked.
	/// </summary>
	private void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			EtceteraAndroid.showAlert("Kim's Leg Spa and Dressup", "Do you really want to quit Kim's Leg Spa and Dressup?", "Quit", "No");
		}
	}

	/// <summary>
	/// Quit ends the game; No only closes the dialog.
	/// </summary>
	private void alertButtonClicked(string buttonText)
	{
		// The match is on the button label given to showAlert in Update, so renaming that button
		// means changing this string too.
		if (buttonText == "Quit")
		{
			// In the editor this call has no effect.
			Application.Quit();
		}
	}

	public void PurchaseBags()
	{
		// The Purchase methods differ only in the product id they send.
		Store.Instance.RequestPackage("com.iconic.kims.leg.spa.and.dressup.bags");
	}

	public void PurchaseBlushes()
	{
		Store.Instance.RequestPackage("com.iconic.kims.leg.spa.and.dressup.blushes");
	}

	public void PurchaseEyelashes()
	{
		Store.Instance.RequestPackage("com.iconic.kims.leg.spa.and.dressup.eyelashes");
	}

	public void PurchaseEyelenses()
	{
		Store.Instance.RequestPackage("com.iconic.kims.leg.spa.and.dressup.eyelenses");
	}

	public void PurchaseClothes()
	{
		Store.Instance.RequestPackage("com.iconic.kims.leg.spa.and.dressup.clothes");
	}

	public void PurchaseShoes()
	{
		Store.Instance.RequestPackage("com.iconic.kims.leg.spa.and.dressup.shoes");
	}

	public void PurchaseLips()
	{
		Store.Instance.RequestPackage("com.iconic.kims.leg.spa.and.dressup.lips");
	}

	public void PurchaseAll()
	{
		Store.Instance.RequestPackage("com.iconic.kims.leg.spa.and.dressup.all");
	}

	public void PurchaseAdsFree()
	{
		Store.Instance.RequestPackage("com.iconic.kims.leg.spa.and.dressup.adsfree");
	}

	public void RestorePurchases()
	{
		// Unlike the Purchase methods, this calls the billing plugin directly rather than going
		// through Store.
		IABAndroid.restoreTransactions();
	}
}
