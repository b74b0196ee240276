using UnityEngine;

/// <summary>
/// The game's ids, and the item packs bought in this run. The flags live in memory only: billing is
/// asked again to restore them.
/// </summary>
public class GameIDs : MonoBehaviour
{
	/// <summary>
	/// The publisher's Google Play licence key cannot ship with this source, so none is set here.
	/// </summary>
	public const string ANDROID_INAPP_PURCHASE_KEY = "";

	public static GameIDs Instance;

	public bool Blush;

	public bool Eyelenses;

	public bool Eyelashes;

	public bool Lips;

	public bool Shoes;

	private void Awake()
	{
		GameIDs.Instance = this;
	}

	/// <summary>
	/// Billing reports each bought or restored product here. The pack ids are the ones the selectors
	/// request, and the all-packs id sets every flag. Bags, clothes and ads-free have no flag.
	/// </summary>
	public void PurchaseSucceeded(string productId)
	{
		bool all = productId == "com.iconic.kims.leg.spa.and.dressup.all";
		this.Blush |= all || productId == "com.iconic.kims.leg.spa.and.dressup.blushes";
		this.Eyelenses |= all || productId == "com.iconic.kims.leg.spa.and.dressup.eyelenses";
		this.Eyelashes |= all || productId == "com.iconic.kims.leg.spa.and.dressup.eyelashes";
		this.Lips |= all || productId == "com.iconic.kims.leg.spa.and.dressup.lips";
		this.Shoes |= all || productId == "com.iconic.kims.leg.spa.and.dressup.shoes";
	}
}
