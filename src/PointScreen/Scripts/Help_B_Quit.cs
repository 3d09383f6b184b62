using System;
using UnityEngine;

[Serializable]
public class Help_B_Quit : MonoBehaviour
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
		Application.LoadLevel("Menu");
	}
}
