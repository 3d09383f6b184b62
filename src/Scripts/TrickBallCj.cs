/*
 * On trigger entry, sets the player's trick ball to "Cj" and turns blue.
 */
using System;
using UnityEngine;

[Serializable]
public class TrickBallCj : MonoBehaviour
{
	public virtual void OnTriggerEnter(Collider other)
	{
		PlayerControll.gTrickBall = "Cj";
		renderer.material.color = Color.blue;
	}
}
