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
		int left = Screen.width / 2 - 500;
		Rect pixelInset = ((Component)this).guiTexture.pixelInset;
		pixelInset.x = (float)left;
		((Component)this).guiTexture.pixelInset = pixelInset;
		int top = Screen.height / 2 - 300;
		Rect pixelInset2 = ((Component)this).guiTexture.pixelInset;
		pixelInset2.y = (float)top;
		((Component)this).guiTexture.pixelInset = pixelInset2;
		((Component)this).guiTexture.texture = this.gEnglish;
	}

	public virtual void Update()
	{
		if (Help_Help.gJapaneseFlg == 1)
		{
			((Component)this).guiTexture.texture = this.gJapanese;
		}
		else
		{
			((Component)this).guiTexture.texture = this.gEnglish;
		}
	}
}
