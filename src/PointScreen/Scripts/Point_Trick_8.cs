/*
 * Shows trick slot 8's shared string as GUI text, refreshed every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class Point_Trick_8 : MonoBehaviour
{
	[NonSerialized]
	public static string gTrick_8;

	public virtual void Update()
	{
		guiText.text = Point_Trick_8.gTrick_8;
	}
}
