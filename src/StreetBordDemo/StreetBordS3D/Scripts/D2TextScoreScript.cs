/*
 * A blue GUIText showing "Score : " followed by the static gCount, refreshed every frame so score
 * changes appear at once.
 */
using System;
using UnityEngine;

[Serializable]
public class D2TextScoreScript : MonoBehaviour
{
	public virtual void Start ()
	{
		guiText.color = Color.blue;
	}
	
	public virtual void Update ()
	{
		guiText.text = "Score : " + D2TextScoreScript.gCount;
	}
	
	[NonSerialized] public static int gCount;
}
