/*
 * Shows whatever other scripts assign to the static gComment and gFontSize, copying both into this
 * GUIText every frame in blue.
 */
using System;
using UnityEngine;

[Serializable]
public class D2TextCommentScript : MonoBehaviour
{
	public virtual void Start ()
	{
		guiText.color = Color.blue;
	}
	
	public virtual void Update ()
	{
		guiText.text = D2TextCommentScript.gComment;
		guiText.fontSize = D2TextCommentScript.gFontSize;
	}
	
	[NonSerialized] public static string gComment;
	[NonSerialized] public static int gFontSize;
}
