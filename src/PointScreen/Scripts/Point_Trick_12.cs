/*
 * Shows trick slot 12's shared string as GUI text, refreshed every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class Point_Trick_12 : MonoBehaviour
{
	[NonSerialized]
	public static string gTrick_12;

	public virtual void Update()
	{
		guiText.text = Point_Trick_12.gTrick_12;
	}
}
