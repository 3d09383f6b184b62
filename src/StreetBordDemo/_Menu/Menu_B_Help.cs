/*
 * Menu button that, on release, shows "Now Loading..." through Menu_Text_Help in red and loads the
 * Help scene.
 */
using System;
using UnityEngine;

[Serializable]
public class Menu_B_Help : MonoBehaviour
{
	public Texture2D gNonActiveImage;
	public Texture2D gActiveImage;
	
	public virtual void OnMouseDown ()
	{
		guiTexture.texture = gActiveImage;
	}
	
	public virtual void OnMouseUp ()
	{
		Menu_Text_Help.gComment = "Now Loading...";
		guiTexture.texture = gNonActiveImage;

        Application.LoadLevel("Help");
	}
}
