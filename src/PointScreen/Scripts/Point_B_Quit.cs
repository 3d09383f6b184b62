/*
 * Button that shows the pressed texture while held and, on release, restores the idle texture and
 * loads the Menu scene.
 */
using System;
using UnityEngine;

[Serializable]
public class Point_B_Quit : MonoBehaviour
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
		Application.LoadLevel("Menu");
	}
}
