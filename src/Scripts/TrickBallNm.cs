using System;
using UnityEngine;

[Serializable]
public class TrickBallNm : MonoBehaviour
{
	public virtual void OnTriggerEnter(Collider other)
	{
		PlayerControll.gTrickBall = "Nm";
		((Component)this).renderer.material.color = Color.blue;
	}
}
