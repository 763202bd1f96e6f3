/*
 * Initializes BBDataPlugin at runtime load with fixed channel and credential strings, with no
 * scene instance needed.
 */
using UnityEngine;

public class BBTemplateScript : MonoBehaviour
{
	[RuntimeInitializeOnLoadMethod]
	static void Initialize()
    {
       BBDataPlugin.init("bibi", "YOUR_APP_KEY", "YOUR_APP_SECRET");
       Debug.Log("RuntimeInitializeOnLoadMethod");
    }

}
