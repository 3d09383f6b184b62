/*
 * Shows trick slot 3's shared string as GUI text, refreshed every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class Point_Trick_3 : MonoBehaviour
{
	[NonSerialized]
	public static string gTrick_3;

	public virtual void Update()
	{
		guiText.text = Point_Trick_3.gTrick_3;
	}
}
