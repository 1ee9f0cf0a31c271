using UnityEngine;

public static class Example
{
	public static void Main ()
	{
		Wake (new MainScreen (), new OpenIABTest (), new InAppController ());
		MainScreen.instance.UpdateGUI ();
		InAppController.instance.PurchaseProduct (InAppController.coinPack1IAPIdentifier);
		MainScreen.instance.UpdateGUI ();
	}

	// Unity's part in loading a scene: Awake on each script, then Start on each.
	internal static void Wake (params MonoBehaviour[] scripts)
	{
		foreach (MonoBehaviour script in scripts) {
			script.SendMessage ("Awake");
		}
		foreach (MonoBehaviour script in scripts) {
			script.SendMessage ("Start");
		}
	}
}
