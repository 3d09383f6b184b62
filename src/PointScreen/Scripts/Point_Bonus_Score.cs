/*
 * Copies the shared bonus string into this object's GUI text every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class Point_Bonus_Score : MonoBehaviour
{
	[NonSerialized]
	public static string gBonus_Score;

	public virtual void Update()
	{
		guiText.text = Point_Bonus_Score.gBonus_Score;
	}
}
