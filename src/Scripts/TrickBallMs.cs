using System;
using UnityEngine;

[Serializable]
public class TrickBallMs : MonoBehaviour
{
	public virtual void OnTriggerEnter(Collider other)
	{
		PlayerControll.gTrickBall = "Ms";
		((Component)this).renderer.material.color = Color.blue;
	}
}
