using System;
using UnityEngine;

[Serializable]
public class TrickBallTa : MonoBehaviour
{
	public virtual void OnTriggerEnter(Collider other)
	{
		PlayerControll.gTrickBall = "Ta";
		((Component)this).renderer.material.color = Color.blue;
	}
}
