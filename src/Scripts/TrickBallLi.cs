using System;
using UnityEngine;

[Serializable]
public class TrickBallLi : MonoBehaviour
{
	public virtual void OnTriggerEnter(Collider other)
	{
		PlayerControll.gTrickBall = "Li";
		((Component)this).renderer.material.color = Color.blue;
	}
}
