/*
 * On-screen button for "Act_Right". Press and release reach InputBroker.SetButtonDown and
 * SetButtonUp, letting polling scripts treat the touch like a held key.
 */
using System;
using UnityEngine;

[Serializable]
public class Btn_Right : MonoBehaviour
{
	public Texture2D gNonActiveImage;
	public Texture2D gActiveImage;
	public Texture2D IdleImage;
	[NonSerialized] public static string gFlg = "false";
	
	public virtual void Update ()
	{
		// The static string gFlg is compared by value. "true" gives gNonActiveImage and anything
		// else gives IdleImage.
		if (gFlg == "true") guiTexture.texture = gNonActiveImage;
		else guiTexture.texture = IdleImage;
	}
	
	public virtual void OnMouseDown ()
	{
		guiTexture.texture = gActiveImage;
		InputBroker.SetButtonDown("Act_Right");
	}
	
	public virtual void OnMouseUp ()
	{
		guiTexture.texture = gNonActiveImage;
		InputBroker.SetButtonUp("Act_Right");
	}
}
