/*
 * On trigger entry, sets the player's trick ball to "Hu" and turns blue.
 */
using System;
using UnityEngine;

[Serializable]
public class TrickBallHu : MonoBehaviour
{
	public virtual void OnTriggerEnter(Collider other)
	{
		PlayerControll.gTrickBall = "Hu";
		renderer.material.color = Color.blue;
	}
}
