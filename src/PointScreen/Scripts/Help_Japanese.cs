using System;
using UnityEngine;

[Serializable]
public class Help_Japanese : MonoBehaviour
{
	public Texture2D gNonActiveImage;

	public Texture2D gActiveImage;

	public virtual void OnMouseDown()
	{
		((Component)this).guiTexture.texture = this.gActiveImage;
	}

	public virtual void OnMouseUp()
	{
		((Component)this).guiTexture.texture = this.gNonActiveImage;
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
