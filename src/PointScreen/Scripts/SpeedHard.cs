/*
 * One of three speed buttons that share static string flags. Pressing it selects Hard, clears the
 * other two flags and saves the choice, and Update redraws the texture from its own flag.
 */
using System;
using UnityEngine;

[Serializable]
public class SpeedHard : MonoBehaviour
{
	[NonSerialized]
	public static string gFlg;

	public Texture2D gNonActiveImage;

	public Texture2D gActiveImage;

	public virtual void OnMouseDown()
	{
		SpeedEasy.gFlg = "false";
		SpeedNormal.gFlg = "false";
		SpeedHard.gFlg = "true";
		guiTexture.texture = gActiveImage;
		PlayerPrefs.SetString("Speed", "Hard");
	}

	public virtual void Update()
	{
		// Any flag value other than "true", including null, shows the idle texture.
		if (SpeedHard.gFlg == "true")
		{
			guiTexture.texture = gActiveImage;
		}
		else
		{
			guiTexture.texture = gNonActiveImage;
		}
	}
}
