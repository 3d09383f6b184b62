/*
 * Shows the static gFPS every frame and turns the text red while gFPS is below 10.
 */
using System;
using UnityEngine;

[Serializable]
public class D2TextSpeed : MonoBehaviour
{
	[NonSerialized] public static float gFPS;
	[NonSerialized] public static float gCntFPS;

	public virtual void Start ()
	{
		guiText.color = Color.blue;
	}
	
	public virtual void Update ()
	{
		guiText.text = "FPS : " + gFPS;
		if (gFPS < 10)
		{
			guiText.color = Color.red;
			// gCntFPS grows by 0.1 per slow frame, so 30 slow frames give about 3. Any frame at 10
			// or above resets it to 0.
			gCntFPS = gCntFPS + .1f;
		}
		else
		{
			guiText.color = Color.blue;
			gCntFPS = 0;
		}
	}
}
