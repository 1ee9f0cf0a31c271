/*
 * Registers itself and loads saved settings on Awake; UpdateGUI prints Game's coin count.
 */
using UnityEngine;

public class MainScreen : MonoBehaviour
{
	internal static MainScreen instance;

	private void Awake ()
	{
		instance = this;
		Game.LoadGameSettings ();
	}

	internal void UpdateGUI ()
	{
		print ("Coins : " + Game.noOfCoinsLeft);
	}
}
