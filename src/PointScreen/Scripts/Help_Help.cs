/*
 * Centres a help image on screen and swaps it every frame between the English and Japanese
 * textures, following the shared language flag.
 */
using System;
using UnityEngine;

[Serializable]
public class Help_Help : MonoBehaviour
{
	[NonSerialized]
	public static int gJapaneseFlg;

	public Texture2D gEnglish;

	public Texture2D gJapanese;

	public virtual void Start()
	{
		Rect pixelInset = guiTexture.pixelInset;
		// The offsets centre a 1000 by 600 inset: on a 1280 by 720 screen it lands at (140, 60).
		pixelInset.x = Screen.width / 2 - 500;
		pixelInset.y = Screen.height / 2 - 300;
		guiTexture.pixelInset = pixelInset;
		guiTexture.texture = gEnglish;
	}

	public virtual void Update()
	{
		// Any value other than 1 shows English.
		if (Help_Help.gJapaneseFlg == 1)
		{
			guiTexture.texture = gJapanese;
		}
		else
		{
			guiTexture.texture = gEnglish;
		}
	}
}
