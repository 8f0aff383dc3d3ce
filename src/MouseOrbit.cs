/*
 * Orbits the camera around the object tagged "Player". Left-drag turns yaw and pitch, middle-drag
 * pans a sideways and vertical offset, and the scroll wheel changes distance. Start records the
 * initial angles and finds the target. Each LateUpdate builds the wanted pose and eases the
 * transform toward it, or snaps to it while time is paused.
 */
using System;
using UnityEngine;

[Serializable]
public partial class MouseOrbit : MonoBehaviour
{
	public MouseOrbit()
	{
		this.distance = 10f;
		this.xSpeed = 250f;
		this.ySpeed = 120f;
		this.zSpeed = 120f;
		this.wSpeed = 5f;
		this.yMinLimit = -20;
		this.yMaxLimit = 80;
		this.zMinLimit = -20;
		this.zMaxLimit = 80;
		this.wMinLimit = -20;
		this.wMaxLimit = 80;
		this.sMinLimit = -20;
		this.sMaxLimit = 80;
		this.scrollON = true;
		this.scrollSpeed = 10;
		this.cameraDistanceMin = -8;
		this.cameraDistanceMax = 20;
	}

	public virtual void Start()
	{
		this.fromPosition = this.transform.position;
		this.fromRotation = this.transform.rotation;
		this.StartPos = this.transform.position;
		this.ResetTarget();
		Vector3 angles = this.transform.eulerAngles;
		this.x = angles.y;
		this.y = angles.x;
		// Stops physics from turning the camera body away from the orbit pose.
		if (this.GetComponent<Rigidbody>()) this.GetComponent<Rigidbody>().freezeRotation = true;
	}

	public virtual void ResetTarget()
	{
		// Needs an active object tagged "Player", since the lookup's result is dereferenced at
		// once.
		target = GameObject.FindGameObjectWithTag("Player").transform;
	}

	public virtual void ResetPos()
	{
		Vector3 angles = this.transform.eulerAngles;
		this.x = angles.y;
		this.y = angles.x;
		this.distance = 10;
		this.w = 0;
		this.s = 0;
	}

	public virtual void LateUpdate()
	{
		if (Input.GetMouseButton(0) && target)
		{
			// The 0.02 factor scales axis input, so an axis value of 1 at speed 250 adds 5 degrees
			// of yaw; only pitch is clamped.
			this.x += Input.GetAxis("Mouse X") * this.xSpeed * 0.02f;
			this.y -= Input.GetAxis("Mouse Y") * this.ySpeed * 0.02f;
			this.y = ClampAngle(this.y, this.yMinLimit, this.yMaxLimit);
		}

		if (Input.GetMouseButton(2))
		{
			this.w -= Input.GetAxis("Mouse X") * this.wSpeed * 0.02f;
			this.s -= Input.GetAxis("Mouse Y") * this.wSpeed * 0.02f;
			this.w = Mathf.Clamp(this.w, this.wMinLimit, this.wMaxLimit);
			this.s = Mathf.Clamp(this.s, this.sMinLimit, this.sMaxLimit);
		}

		if (this.scrollON)
		{
			// Scrolling up gives a positive axis and shrinks distance: 0.1 × -10 = -1.
			this.distance += Input.GetAxis("Mouse ScrollWheel") * -this.scrollSpeed;
			this.distance = Mathf.Clamp(this.distance, this.cameraDistanceMin, this.cameraDistanceMax);
		}

		this.fromRotation = this.transform.rotation;
		this.fromPosition = this.transform.position;
		this.rotation = Quaternion.Euler(this.y, this.x, 0);
		// With w = 0, s = 0 and distance = 10, the offset (0, 0, -10) is rotated so the camera
		// sits 10 units behind the target along its view.
		this.position = (rotation * new Vector3(this.w, this.s, -this.distance)) + target.position + this.DefPos;
		if (!this.isFrozen)
		{
			if (Time.timeScale > 0)
			{
				this.transform.rotation = Quaternion.Lerp(this.fromRotation, this.rotation, Time.deltaTime * this.lerpSpeed);
				this.transform.position = Vector3.Lerp(this.fromPosition, this.position, Time.deltaTime * this.lerpSpeed);
				this.z = Mathf.Lerp(this.z, 0f, Time.deltaTime * this.zLerp);
				this.distance = Mathf.Clamp(this.distance + this.z, this.zMinLimit, this.zMaxLimit);
			}
			else
			{
				// At timeScale 0, deltaTime is 0, so lerping would stall; the pose is applied
				// directly instead.
				this.transform.rotation = rotation;
				this.transform.position = position;
				this.distance = Mathf.Clamp(this.distance + this.z, this.zMinLimit, this.zMaxLimit);
				this.z = 0;
			}
		}
	}

	public static float ClampAngle(float angle, float min, float max)
	{
		// Wraps only one turn before clamping: -370 becomes -10, which already lies within
		// -20..80.
		if (angle < -360) angle += 360;
		if (angle > 360) angle -= 360;
		return Mathf.Clamp(angle, min, max);
	}
}
