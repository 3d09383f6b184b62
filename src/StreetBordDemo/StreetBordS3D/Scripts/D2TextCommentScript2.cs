/*
 * A red GUIText that is redrawn every frame from the static gComment, which other scripts assign
 * to change the message.
 */
using System;
using UnityEngine;

[Serializable]
public class D2TextCommentScript2 : MonoBehaviour
{
	public virtual void Start ()
	{
		guiText.color = Color.red;
	}
	
	public virtual void Update ()
	{
		guiText.text = D2TextCommentScript2.gComment;
	}
	
	[NonSerialized] public static string gComment;
}
