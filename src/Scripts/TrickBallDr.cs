using System;
using UnityEngine;

[Serializable]
public class TrickBallDr : MonoBehaviour
{
	public virtual void OnTriggerEnter(Collider other)
	{
		PlayerControll.gTrickBall = "Dr";
		((Component)this).renderer.material.color = Color.blue;
	}
}
