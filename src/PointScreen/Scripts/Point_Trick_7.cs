/*
 * Shows trick slot 7's shared string as GUI text, refreshed every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class Point_Trick_7 : MonoBehaviour
{
	[NonSerialized]
	public static string gTrick_7;

	public virtual void Update()
	{
		guiText.text = Point_Trick_7.gTrick_7;
	}
}
