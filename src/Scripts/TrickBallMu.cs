/*
 * On trigger entry, sets the player's trick ball to "Mu" and turns blue.
 */
using System;
using UnityEngine;

[Serializable]
public class TrickBallMu : MonoBehaviour
{
	public virtual void OnTriggerEnter(Collider other)
	{
		PlayerControll.gTrickBall = "Mu";
		renderer.material.color = Color.blue;
	}
}
