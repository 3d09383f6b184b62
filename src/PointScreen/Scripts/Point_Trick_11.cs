/*
 * Shows trick slot 11's shared string as GUI text, refreshed every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class Point_Trick_11 : MonoBehaviour
{
	[NonSerialized]
	public static string gTrick_11;

	public virtual void Update()
	{
		guiText.text = Point_Trick_11.gTrick_11;
	}
}
