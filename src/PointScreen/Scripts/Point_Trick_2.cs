/*
 * Shows trick slot 2's shared string as GUI text, refreshed every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class Point_Trick_2 : MonoBehaviour
{
	[NonSerialized]
	public static string gTrick_2;

	public virtual void Update()
	{
		guiText.text = Point_Trick_2.gTrick_2;
	}
}
