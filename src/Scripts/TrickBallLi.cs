/*
 * On trigger entry, sets the player's trick ball to "Li" and turns blue.
 */
using System;
using UnityEngine;

[Serializable]
public class TrickBallLi : MonoBehaviour
{
	public virtual void OnTriggerEnter(Collider other)
	{
		PlayerControll.gTrickBall = "Li";
		renderer.material.color = Color.blue;
	}
}
