/*
 * Shows trick slot 4's shared string as GUI text, refreshed every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class Point_Trick_4 : MonoBehaviour
{
	[NonSerialized]
	public static string gTrick_4;

	public virtual void Update()
	{
		guiText.text = Point_Trick_4.gTrick_4;
	}
}
