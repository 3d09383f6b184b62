/*
 * On trigger entry, sets the player's trick ball to "Dr" and turns blue.
 */
using System;
using UnityEngine;

[Serializable]
public class TrickBallDr : MonoBehaviour
{
	public virtual void OnTriggerEnter(Collider other)
	{
		PlayerControll.gTrickBall = "Dr";
		renderer.material.color = Color.blue;
	}
}
