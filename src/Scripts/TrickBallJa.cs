using System;
using UnityEngine;

[Serializable]
public class TrickBallJa : MonoBehaviour
{
	public virtual void OnTriggerEnter(Collider other)
	{
		PlayerControll.gTrickBall = "Ja";
		((Component)this).renderer.material.color = Color.blue;
	}
}
