/*
 * Sets Time.timeScale to 0 for paused, else 1, and unpauses on Awake.
 */
using System;
using UnityEngine;

[Serializable]
public class Main : MonoBehaviour
{
	public virtual void Awake()
	{
		this.doPaoused(false);
	}

	public virtual void doPaoused(bool paused)
	{
		Time.timeScale = paused ? 0 : 1;
	}

}
