/*
 * On trigger entry, sets the player's trick ball to "Hj" and turns blue.
 */
using System;
using UnityEngine;

[Serializable]
public class TrickBallHj : MonoBehaviour
{
	public virtual void OnTriggerEnter(Collider other)
	{
		PlayerControll.gTrickBall = "Hj";
		renderer.material.color = Color.blue;
	}
}
