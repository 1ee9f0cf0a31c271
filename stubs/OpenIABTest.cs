// Stand-in for the bridge to the OpenIAB billing plugin: there is no store here, so every purchase answers unpaid.
using UnityEngine;

public class OpenIABTest : MonoBehaviour
{
	internal static OpenIABTest instance;

	private void Awake ()
	{
		instance = this;
	}

	public void PurchaseProduct (string productIdentifier)
	{
		InAppController.instance.OnPurchaseFailed ("no store here to pay for " + productIdentifier);
	}
}
