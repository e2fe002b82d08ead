/*
 * Each frame, moves this object part of the way toward woodle and plays Run. It then pins the y
 * position to ylock and zeroes the x and z quaternion components of the rotation.
 */
using System;
using UnityEngine;

[Serializable]
public class SmoothAvvicinamento : MonoBehaviour
{
	public GameObject woodle;

	public GameObject nemico;

	public GameObject nemicoanimazcorsa;

	public float ylock;

	public int liftSpeed;

	public float lifeTime;

	public float timer;

	public SmoothAvvicinamento()
	{
		this.liftSpeed = 6;
		this.lifeTime = 0.2f;
	}

	public virtual void Update()
	{
		this.timer += Time.deltaTime;
		this.nemico = this.gameObject;
		// The step fraction is Time.deltaTime*liftSpeed. With liftSpeed 6 at 60 fps this is 0.1,
		// so each frame covers a tenth of the remaining gap and the object slows as it closes in.
		this.transform.position = Vector3.Lerp(this.transform.position, this.woodle.transform.position, Time.deltaTime * this.liftSpeed);
		this.nemicoanimazcorsa.animation.Play("Run");
		Vector3 position = this.nemico.transform.position;
		// The y position is pinned after the move so the approach never changes height.
		position.y = this.ylock;
		this.nemico.transform.position = position;
		Quaternion quaternion = this.nemico.transform.rotation;
		quaternion.x = 0f;
		this.nemico.transform.rotation = quaternion;
		Quaternion quaternion2 = this.nemico.transform.rotation;
		quaternion2.z = 0f;
		this.nemico.transform.rotation = quaternion2;
	}

	public virtual void Main()
	{
	}
}
