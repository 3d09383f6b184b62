/*
 * On trigger entry, sets the player's trick ball to "Dt" and turns blue.
 */
using System;
using UnityEngine;

[Serializable]
public class TrickBallDt : MonoBehaviour
{
	public virtual void OnTriggerEnter(Collider other)
	{
		PlayerControll.gTrickBall = "Dt";
		renderer.material.color = Color.blue;
	}
}
