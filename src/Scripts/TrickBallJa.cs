/*
 * On trigger entry, sets the player's trick ball to "Ja" and turns blue.
 */
using System;
using UnityEngine;

[Serializable]
public class TrickBallJa : MonoBehaviour
{
	public virtual void OnTriggerEnter(Collider other)
	{
		PlayerControll.gTrickBall = "Ja";
		renderer.material.color = Color.blue;
	}
}
