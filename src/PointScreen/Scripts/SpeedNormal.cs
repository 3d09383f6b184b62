/*
 * One of three speed buttons that share static string flags. Pressing it selects Normal, clears
 * the other two flags and saves the choice, and Update redraws the texture from its own flag.
 */
using System;
using UnityEngine;

[Serializable]
public class SpeedNormal : MonoBehaviour
{
	[NonSerialized]
	public static string gFlg;

	public Texture2D gNonActiveImage;

	public Texture2D gActiveImage;

	public virtual void OnMouseDown()
	{
		SpeedEasy.gFlg = "false";
		SpeedNormal.gFlg = "true";
		SpeedHard.gFlg = "false";
		guiTexture.texture = gActiveImage;
		PlayerPrefs.SetString("Speed", "Normal");
	}

	public virtual void Update()
	{
		// Any flag value other than "true", including null, shows the idle texture.
		if (SpeedNormal.gFlg == "true")
		{
			guiTexture.texture = gActiveImage;
		}
		else
		{
			guiTexture.texture = gNonActiveImage;
		}
	}
}
