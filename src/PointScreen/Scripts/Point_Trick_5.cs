/*
 * Shows trick slot 5's shared string as GUI text, refreshed every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class Point_Trick_5 : MonoBehaviour
{
	[NonSerialized]
	public static string gTrick_5;

	public virtual void Update()
	{
		guiText.text = Point_Trick_5.gTrick_5;
	}
}
