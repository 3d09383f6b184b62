/*
 * Park preview frame. It is positioned once at Start, and each Update swaps in the texture
 * matching Menu.gPark, so a choice made with Menu_B_Down appears on the next frame.
 */
using System;
using UnityEngine;

[Serializable]
public class Menu_Waku_Park : MonoBehaviour
{
	public Texture2D gMasterPark;
	public Texture2D gBlueJibPark;
	public Texture2D gWoodyPark;
    public Texture2D gMoonNightPark;
	
	public virtual void Start ()
	{
		Rect aRect = guiTexture.pixelInset;
		// This puts the inset's corner 400 px left of and 300 px below the screen centre using
		// integer division. On 1280x720 that gives x 240 and y 60.
		aRect.x = Screen.width / 2 - 400;
		aRect.y = Screen.height / 2 - 300;
		guiTexture.pixelInset = aRect;
	}
	
	public virtual void Update ()
	{
		// An unrecognised gPark matches no branch and keeps the texture already shown.
		if (Menu.gPark == "Master") guiTexture.texture = gMasterPark;
		else if (Menu.gPark == "BlueJib") guiTexture.texture = gBlueJibPark;
		else if (Menu.gPark == "Woody") guiTexture.texture = gWoodyPark;
        else if (Menu.gPark == "MoonNight") guiTexture.texture = gMoonNightPark;
	}
}
