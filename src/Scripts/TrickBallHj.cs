using System;
using UnityEngine;

[Serializable]
public class TrickBallHj : MonoBehaviour
{
	public virtual void OnTriggerEnter(Collider other)
	{
		PlayerControll.gTrickBall = "Hj";
		((Component)this).renderer.material.color = Color.blue;
	}
}
