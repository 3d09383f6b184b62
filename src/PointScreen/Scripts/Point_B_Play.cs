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
		((Component)this).guiTexture.texture = this.gActiveImage;
	}

	public virtual void OnMouseUp()
	{
		Point_High_Score_Comment.gHigh_Score_Comment = "Now Loading...";
		((Component)this).guiTexture.texture = this.gNonActiveImage;
		Application.LoadLevel("MasterPark");
	}
}
