/*
 * Button that swaps its texture while pressed and, on release, toggles the shared help language
 * flag.
 */
using System;
using UnityEngine;

[Serializable]
public class Help_Japanese : MonoBehaviour
{
	public Texture2D gNonActiveImage;

	public Texture2D gActiveImage;

	public virtual void OnMouseDown()
	{
		guiTexture.texture = gActiveImage;
	}

	public virtual void OnMouseUp()
	{
		guiTexture.texture = gNonActiveImage;
		// Any value other than 0 resets to 0, so the flag stays 0 or 1.
		if (Help_Help.gJapaneseFlg == 0)
		{
			Help_Help.gJapaneseFlg = 1;
		}
		else
		{
			Help_Help.gJapaneseFlg = 0;
		}
	}
}
