/*
 * Copies the shared high-score string into this object's GUI text every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class Point_High_Score : MonoBehaviour
{
	[NonSerialized]
	public static string gHigh_Score;

	public virtual void Update()
	{
		guiText.text = Point_High_Score.gHigh_Score;
	}
}
