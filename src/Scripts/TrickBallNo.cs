/*
 * On trigger entry, sets the player's trick ball to "No" and turns blue.
 */
using System;
using UnityEngine;

[Serializable]
public class TrickBallNo : MonoBehaviour
{
	public virtual void OnTriggerEnter(Collider other)
	{
		PlayerControll.gTrickBall = "No";
		renderer.material.color = Color.blue;
	}
}
