/*
 * Shows trick slot 1's shared string as GUI text, refreshed every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class Point_Trick_1 : MonoBehaviour
{
	[NonSerialized]
	public static string gTrick_1;

	public virtual void Update()
	{
		guiText.text = Point_Trick_1.gTrick_1;
	}
}
