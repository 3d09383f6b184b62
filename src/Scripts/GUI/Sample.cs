using System;
using UnityEngine;

[Serializable]
public class Sample : MonoBehaviour
{
	public virtual void OnGUI()
	{
		int num = 0;
		int y = num;
		num++;
		if (GUI.Button(new Rect(0f, (float)(y * 100), (float)Screen.width, 100f), "Hide Ad"))
		{
			AdMobManager.instance.hide();
		}
		int y2 = num;
		num++;
		if (GUI.Button(new Rect(0f, (float)(y2 * 100), (float)Screen.width, 100f), "Show Ad"))
		{
			AdMobManager.instance.show();
		}
		int y3 = num;
		num++;
		if (GUI.Button(new Rect(0f, (float)(y3 * 100), (float)Screen.width, 100f), "Refresh Ad"))
		{
			AdMobManager.instance.refresh();
		}
	}
}
