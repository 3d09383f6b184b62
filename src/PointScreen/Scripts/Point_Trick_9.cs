/*
 * Shows trick slot 9's shared string as GUI text, refreshed every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class Point_Trick_9 : MonoBehaviour
{
	[NonSerialized]
	public static string gTrick_9;

	public virtual void Update()
	{
		guiText.text = Point_Trick_9.gTrick_9;
	}
}
