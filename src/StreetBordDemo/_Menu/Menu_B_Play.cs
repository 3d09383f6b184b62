/*
 * Play button. On release it shows a loading message, saves the chosen park and loads the
 * MasterPark scene.
 */
using System;
using UnityEngine;

[Serializable]
public class Menu_B_Play : MonoBehaviour
{
	public Texture2D gNonActiveImage;
	public Texture2D gActiveImage;
	
	public virtual void Awake ()
	{
	}
	
	public virtual void OnMouseDown ()
	{
		guiTexture.texture = gActiveImage;
	}
	
	public virtual void OnMouseUp ()
	{
		Menu_Text_Help.gComment = "Now Loading...";
		guiTexture.texture = gNonActiveImage;
		// The park name is stored under the "Cource" key so that the loaded MasterPark scene can
		// read it back.
		PlayerPrefs.SetString ("Cource", Menu.gPark);
		Application.LoadLevel("MasterPark");
	}
}
