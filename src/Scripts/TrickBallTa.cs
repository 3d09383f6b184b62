/*
 * On trigger entry, sets the player's trick ball to "Ta" and turns blue.
 */
using System;
using UnityEngine;

[Serializable]
public class TrickBallTa : MonoBehaviour
{
	public virtual void OnTriggerEnter(Collider other)
	{
		PlayerControll.gTrickBall = "Ta";
		renderer.material.color = Color.blue;
	}
}
