using UnityEngine;

public class Store : MonoBehaviour
{
	private static Store instance;

	/// <summary>
	/// Creates an instance on first use. Start, and with it the billing setup, runs only on an
	/// instance attached to a scene object.
	/// </summary>
	public static Store Instance
	{
		get
		{
			if (instance == null)
			{
				instance = new Store();
			}
			return instance;
		}
	}

	/// <summary>
	/// Sets billing up and hands each product that it reports bought or restored to GameIDs.
	/// </summary>
	private void Start()
	{
		IABAndroid.init(GameIDs.ANDROID_INAPP_PURCHASE_KEY);
		IABAndroidManager.purchaseSucceededEvent += GameIDs.Instance.PurchaseSucceeded;
	}

	public void RequestPackage(string id)
	{
		IABAndroid.purchaseProduct(id);
	}
}
