/*
 * Copies the shared record-comment string into this object's GUI text every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class Point_High_Score_Comment : MonoBehaviour
{
	[NonSerialized]
	public static string gHigh_Score_Comment;

	public virtual void Update()
	{
		guiText.text = Point_High_Score_Comment.gHigh_Score_Comment;
	}
}
