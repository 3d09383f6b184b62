/*
 * On trigger entry, sets the player's trick ball to "Hm" and turns blue.
 */
using System;
using UnityEngine;

[Serializable]
public class TrickBallHm : MonoBehaviour
{
	public virtual void OnTriggerEnter(Collider other)
	{
		PlayerControll.gTrickBall = "Hm";
		renderer.material.color = Color.blue;
	}
}
