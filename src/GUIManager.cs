/*
 * Registers itself on Awake and prints Game's coin count when asked.
 */
using UnityEngine;

public class GUIManager : MonoBehaviour
{
	internal static GUIManager instance;

	private void Awake ()
	{
		instance = this;
	}

	internal void UpdateGUI ()
	{
		print ("Coins : " + Game.noOfCoinsLeft);
	}
}
