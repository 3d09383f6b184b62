/*
 * Controller for the park-selection menu. gPark holds the chosen park and starts at "Master",
 * Start sets the help prompt, and Update quits on Home, Escape or Menu.
 */
using System;
using UnityEngine;

[Serializable]
public class Menu : MonoBehaviour
{
	[NonSerialized] public static string gPark = "Master";
	
	public virtual void Awake ()
	{
	}
	
	public virtual void Start ()
	{
		Menu_Text_Help.gComment = "Choose the park.";
	}
    public virtual void Update()
    {
        if (Input.GetKey(KeyCode.Home) || Input.GetKey(KeyCode.Escape) || Input.GetKey(KeyCode.Menu))
        {
            Application.Quit();
        }
    }
}
