/*
 * On trigger entry, sets the player's trick ball to "Sa" and turns blue.
 */
using System;
using UnityEngine;

[Serializable]
public class TrickBallSa : MonoBehaviour
{
	public virtual void OnTriggerEnter(Collider other)
	{
		PlayerControll.gTrickBall = "Sa";
		renderer.material.color = Color.blue;
	}
}
