/*
 * On trigger entry, sets the player's trick ball to "Nm" and turns blue.
 */
using System;
using UnityEngine;

[Serializable]
public class TrickBallNm : MonoBehaviour
{
	public virtual void OnTriggerEnter(Collider other)
	{
		PlayerControll.gTrickBall = "Nm";
		renderer.material.color = Color.blue;
	}
}
