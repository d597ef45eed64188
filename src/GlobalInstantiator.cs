/*
 * Creates the shared IAPManager and loads the Globals prefab from Resources, doing both only when
 * no object named Globals exists yet.
 */
using UnityEngine;

public class GlobalInstantiator : MonoBehaviour {

	void Awake()
	{
		if(GameObject.Find("Globals") == null)
		{
			IAPManager.instance = new IAPManager();
			GameObject GO = (GameObject)Instantiate(Resources.Load("Globals"));
			GO.name = "Globals";
		}
	}
}
