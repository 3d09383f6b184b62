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
		((Component)this).guiTexture.texture = this.gActiveImage;
		PlayerPrefs.SetString("Speed", "Normal");
	}

	public virtual void Update()
	{
		if (SpeedNormal.gFlg == "true")
		{
			((Component)this).guiTexture.texture = this.gActiveImage;
		}
		else
		{
			((Component)this).guiTexture.texture = this.gNonActiveImage;
		}
	}
}
