/*
 * Spins the object around its Y axis at 10 degrees per second.
 */
using System;
using UnityEngine;

[Serializable]
public class Rotate : MonoBehaviour
{
	public int angle;

	public virtual void Start()
	{
		this.angle = 0;
	}

	public virtual void Update()
	{
		this.transform.Rotate(0, Time.deltaTime * 10, 0);
	}

}
