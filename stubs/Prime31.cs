// Stand-ins for the Prime31 Android plug-ins: Etcetera's native dialog and in-app billing (IAB). No
// device or store is here. The dialog is printed, and the host chooses its button. Billing prints each
// request and answers unpaid: a product counts as paid only once a test's own call adds it to
// IABAndroid.paidProducts.
using System;
using System.Collections.Generic;

public static class EtceteraAndroid
{
	internal static string[] buttons;

	public static void showAlert(string title, string message, string positiveButton, string negativeButton)
	{
		EtceteraAndroid.buttons = new string[] { positiveButton, negativeButton };
		Console.WriteLine("dialog: " + title + ": " + message + " [" + positiveButton + "] [" + negativeButton + "]");
	}
}

public static class EtceteraAndroidManager
{
	public static event Action<string> alertButtonClickedEvent;

	/// <summary>
	/// The user chooses a button of the dialog that is showing, which closes it. False when no dialog
	/// shows that button.
	/// </summary>
	public static bool chooseButton(string buttonText)
	{
		if (EtceteraAndroid.buttons == null || Array.IndexOf(EtceteraAndroid.buttons, buttonText) < 0)
		{
			return false;
		}
		EtceteraAndroid.buttons = null;
		EtceteraAndroidManager.alertButtonClickedEvent?.Invoke(buttonText);
		return true;
	}
}

public static class IABAndroid
{
	/// <summary>
	/// The products that the store counts as paid: none, unless a test adds one.
	/// </summary>
	public static readonly HashSet<string> paidProducts = new HashSet<string>();

	public static void init(string publicKey)
	{
		Console.WriteLine("billing: set up");
	}

	public static void purchaseProduct(string productId)
	{
		Console.WriteLine("billing: purchase of " + productId + " requested");
		if (IABAndroid.paidProducts.Contains(productId))
		{
			IABAndroidManager.succeed(productId);
		}
		else
		{
			Console.WriteLine("billing: " + productId + " is not paid");
		}
	}

	/// <summary>
	/// Reports again each product that is paid.
	/// </summary>
	public static void restoreTransactions()
	{
		Console.WriteLine("billing: restore requested");
		foreach (string productId in IABAndroid.paidProducts)
		{
			IABAndroidManager.succeed(productId);
		}
	}
}

public static class IABAndroidManager
{
	public static event Action<string> purchaseSucceededEvent;

	internal static void succeed(string productId)
	{
		Console.WriteLine("billing: " + productId + " is bought");
		IABAndroidManager.purchaseSucceededEvent?.Invoke(productId);
	}
}
