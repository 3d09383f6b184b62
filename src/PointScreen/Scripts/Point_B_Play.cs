/*
 * Play button that shows its pressed texture while held; on release it sets the comment line to a
 * loading message, restores its idle texture and loads the MasterPark scene.
 */
using System;
using UnityEngine;

[Serializable]
public class Point_B_Play : MonoBehaviour
{
	public Texture2D gNonActiveImage;

	public Texture2D gActiveImage;

	public virtual void Awake()
	{
	}

	public virtual void OnMouseDown()
	{
		guiTexture.texture = gActiveImage;
	}

	public virtual void OnMouseUp()
	{
		Point_High_Score_Comment.gHigh_Score_Comment = "Now Loading...";
		guiTexture.texture = gNonActiveImage;
		Application.LoadLevel("MasterPark");
	}
}
