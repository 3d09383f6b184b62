/*
 * Menu button that, on release, restores the prompt and moves Menu.gPark to the next park, which
 * Menu_Waku_Park then displays.
 */
using System;
using UnityEngine;

[Serializable]
public class Menu_B_Down : MonoBehaviour
{
	public Texture2D gNonActiveImage;
	public Texture2D gActiveImage;
	
	public virtual void OnMouseDown ()
	{
		guiTexture.texture = gActiveImage;
	}
	
	public virtual void OnMouseUp ()
	{
		guiTexture.texture = gNonActiveImage;
		Menu_Text_Help.gComment = "Choose the park.";
		// The cycle runs Master, BlueJib, Woody, MoonNight, then back to Master. An unrecognised
		// name is left unchanged.
		if (Menu.gPark == "BlueJib") Menu.gPark = "Woody";
		else if (Menu.gPark == "Master") Menu.gPark = "BlueJib";
		else if (Menu.gPark == "Woody") Menu.gPark = "MoonNight";
		else if (Menu.gPark == "MoonNight") Menu.gPark = "Master";
	}
}
