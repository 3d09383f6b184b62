/*
 * A blue GUIText that copies the static gTrickComment every frame, so assigning that field changes
 * the displayed trick text.
 */
using System;
using UnityEngine;

[Serializable]
public class D2TextTrickScript : MonoBehaviour
{
	public virtual void Start ()
	{
		guiText.color = Color.blue;
	}
	
	public virtual void Update ()
	{
		guiText.text = D2TextTrickScript.gTrickComment;
	}
	
	[NonSerialized] public static string gTrickComment;
}
