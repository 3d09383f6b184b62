using System;
using UnityEngine;

[Serializable]
public class TrickBallCj : MonoBehaviour
{
	public virtual void OnTriggerEnter(Collider other)
	{
		PlayerControll.gTrickBall = "Cj";
		((Component)this).renderer.material.color = Color.blue;
	}
}
