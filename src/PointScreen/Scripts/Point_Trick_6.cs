/*
 * Shows trick slot 6's shared string as GUI text, refreshed every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class Point_Trick_6 : MonoBehaviour
{
	[NonSerialized]
	public static string gTrick_6;

	public virtual void Update()
	{
		guiText.text = Point_Trick_6.gTrick_6;
	}
}
