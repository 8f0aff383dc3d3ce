/*
 * Holds MouseOrbit's public state, which the host and tests write directly: they set lerpSpeed,
 * isFrozen and DefPos, and read back w, s, distance and y.
 */
using UnityEngine;

public partial class MouseOrbit : MonoBehaviour
{
	public float distance, xSpeed, ySpeed, zSpeed, wSpeed, lerpSpeed, zLerp, x, y, z, w, s;
	public int yMinLimit, yMaxLimit, zMinLimit, zMaxLimit, wMinLimit, wMaxLimit, sMinLimit, sMaxLimit;
	public int scrollSpeed, cameraDistanceMin, cameraDistanceMax;
	public bool scrollON, isFrozen;
	public Transform target;
	public Vector3 DefPos, StartPos, fromPosition, position;
	public Quaternion fromRotation, rotation;
}
