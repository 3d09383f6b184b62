/*
 * Menu status line that shows the static gComment every frame. It is gray for "Choose the park.",
 * magenta for "Coming Soon..." and red for anything else, including "Now Loading...".
 */
using System;
using UnityEngine;

[Serializable]
public class Menu_Text_Help : MonoBehaviour
{
	[NonSerialized] public static string gComment;
	
	public virtual void Update ()
	{
		guiText.text = gComment;
	    if( gComment == "Choose the park." ) guiText.color = Color.gray;
	    else if( gComment == "Coming Soon..." ) guiText.color = Color.magenta;
	    else guiText.color = Color.red;
	}
}
