/*
 * Merges on-screen button presses with Unity's Input Manager. The buttons list holds the names
 * currently held, while downButtons and upButtons hold one-frame events that Clean empties once
 * Time.frameCount passes lastFrame.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class InputBroker : MonoBehaviour
{
	private static ArrayList buttons = new ArrayList();
	private static ArrayList upButtons = new ArrayList();
	private static ArrayList downButtons = new ArrayList();
	private static int lastFrame = -1;
	
	private static void Clean ()
	{
		// Example: SetButtonDown("Jump") in frame 100 sets lastFrame to 100. GetButtonDown("Jump")
		// stays true during frame 100, and the first Clean in frame 101 empties both event lists.
		if (lastFrame > 0 && Time.frameCount > lastFrame)
		{
			upButtons.Clear();
			downButtons.Clear();
			lastFrame = -1;
		}
	}
	
	public static void ClearAll() {
		buttons.Clear();
		upButtons.Clear();
		downButtons.Clear();
	}
	
	public virtual void Update ()
	{
		Clean();
	}
	
	public static bool GetButton(string s) {
		// The held list is checked first, so a touch button counts even when the Input Manager
		// reports nothing.
		bool tmp = buttons.Contains(s);
		if ( ! tmp) {
			tmp = Input.GetButton(s);
		}
		
		return tmp;
	}
	
	public static bool GetButtonDown(string s) {
		Clean();
		bool tmp = downButtons.Contains(s);
		if ( ! tmp) {
			tmp = Input.GetButtonDown(s);
		}
		return tmp;
	}
	
	public static bool GetButtonUp(string s) {
		Clean();
		bool tmp = upButtons.Contains(s);
		if ( ! tmp) {
			tmp = Input.GetButtonUp(s);
		}
		return tmp;
	}
	
	public static void SetButtonDown(string s) {
		Clean();
		lastFrame = Time.frameCount;
		downButtons.Add(s);
		buttons.Add(s);
	}
	
	public static void SetButtonUp(string s) {
		Clean();
		lastFrame = Time.frameCount;
		buttons.Remove(s);
		upButtons.Add(s);
	}
}
