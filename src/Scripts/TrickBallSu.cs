/*
 * On trigger entry, sets the player's trick ball to "Su" and turns blue.
 */
using System;
using UnityEngine;

[Serializable]
public class TrickBallSu : MonoBehaviour
{
	public virtual void OnTriggerEnter(Collider other)
	{
		PlayerControll.gTrickBall = "Su";
		renderer.material.color = Color.blue;
	}
}
