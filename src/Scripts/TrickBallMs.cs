/*
 * On trigger entry, sets the player's trick ball to "Ms" and turns blue.
 */
using System;
using UnityEngine;

[Serializable]
public class TrickBallMs : MonoBehaviour
{
	public virtual void OnTriggerEnter(Collider other)
	{
		PlayerControll.gTrickBall = "Ms";
		renderer.material.color = Color.blue;
	}
}
