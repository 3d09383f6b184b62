/*
 * Adds 360 to the player's trick angle on every trigger entry and turns the coin green.
 */
using System;
using UnityEngine;

[Serializable]
public class Coin360 : MonoBehaviour
{
	public virtual void OnTriggerEnter(Collider other)
	{
		PlayerControll.gTrickAngle += 360;
		renderer.material.color = Color.green;
	}
}
