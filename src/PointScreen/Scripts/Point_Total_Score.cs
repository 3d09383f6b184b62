/*
 * Copies the shared total-score string into this object's GUI text every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class Point_Total_Score : MonoBehaviour
{
	[NonSerialized]
	public static string gTotal_Score;

	public virtual void Update()
	{
		guiText.text = Point_Total_Score.gTotal_Score;
	}
}
