/*
 * Shows trick slot 10's shared string as GUI text, refreshed every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class Point_Trick_10 : MonoBehaviour
{
	[NonSerialized]
	public static string gTrick_10;

	public virtual void Update()
	{
		guiText.text = Point_Trick_10.gTrick_10;
	}
}
