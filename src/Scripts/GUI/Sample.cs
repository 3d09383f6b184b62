/*
 * Draws three full-width buttons, each 100 pixels tall and stacked by the y counter, that hide,
 * show or refresh the ad through AdMobManager.instance.
 */
using System;
using UnityEngine;

[Serializable]
public class Sample : MonoBehaviour
{
	public virtual void OnGUI()
	{
		int y = 0;
		if (GUI.Button(new Rect(0, y++ * 100, Screen.width, 100), "Hide Ad"))
		{
			AdMobManager.instance.hide();
		}
		if (GUI.Button(new Rect(0, y++ * 100, Screen.width, 100), "Show Ad"))
		{
			AdMobManager.instance.show();
		}
		if (GUI.Button(new Rect(0, y++ * 100, Screen.width, 100), "Refresh Ad"))
		{
			AdMobManager.instance.refresh();
		}
	}
}
