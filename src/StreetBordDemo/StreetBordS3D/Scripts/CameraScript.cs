/*
 * Follow camera. LateUpdate eases the camera toward a point behind gChara by gDistanceZ and above
 * it by gDistanceY, then turns it to face gChara. Update quits the application on Home, Escape or
 * Menu.
 */
using System;
using UnityEngine;

[Serializable]
public class CameraScript : MonoBehaviour
{
	public Transform gChara;
	public float gDistanceX;
	public float gDistanceY;
	public float gDistanceZ;
	public float gDampingX;
	public float gDampingY;
	public float gDampingZ;

	public CameraScript()
	{
		gDistanceY = 5;
		gDistanceZ = 15;
		gDampingX = 1;
		gDampingY = 5;
		gDampingZ = 10;
	}
	
    public virtual void Update()
    {
        if (Input.GetKey(KeyCode.Home) || Input.GetKey(KeyCode.Escape) || Input.GetKey(KeyCode.Menu))
        {
            Application.Quit();
        }
    }
	
	public virtual void LateUpdate ()
	{
		// With no target assigned, the camera stays where it is.
		if (!gChara) return;
		float aX = transform.position.x;
		float aY = transform.position.y;
		float aZ = transform.position.z;
		float bX = gChara.position.x - gDistanceX;
		float bY = gChara.position.y + gDistanceY;
		float bZ = gChara.position.z - gDistanceZ;
		// Each axis closes its own fraction of the gap each frame. With gDampingZ at 10 and 0.02 s
		// per frame, t is 0.2, so z covers 20% of the remaining distance.
		bX = Mathf.Lerp(aX, bX, gDampingX * Time.deltaTime);
		bY = Mathf.Lerp(aY, bY, gDampingY * Time.deltaTime);
		bZ = Mathf.Lerp(aZ, bZ, gDampingZ * Time.deltaTime);
		Vector3 aPos = transform.position;
		aPos.x = bX;
		aPos.y = bY;
		aPos.z = bZ;
		transform.position = aPos;
		transform.LookAt(gChara);
	}
}
