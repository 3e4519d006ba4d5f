/*
 * Each frame, turns to face the target, then orbits its position about world up at 30 degrees per
 * second.
 */
using System;
using UnityEngine;

[Serializable]
public class CameraRotLabor : MonoBehaviour
{
	public Transform selectTargetObject;

	public virtual void Update()
	{
		transform.LookAt(this.selectTargetObject);
		transform.RotateAround(this.selectTargetObject.position, Vector3.up, 30 * Time.deltaTime);
	}

	public virtual void Main()
	{
	}
}
