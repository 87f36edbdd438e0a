/*
 * Handles a pause-menu button, with one component for each button and BtnType choosing what that
 * button does. A touch beginning over the replay texture triggers OnActionUp at once. Resume hides
 * the menu object j, re-shows the pause button and tells MAIN to unpause. Replay loads scene 1,
 * and mainMenu loads scene 0.
 */
using System;
using UnityEngine;

[Serializable]
public enum pouseBtn
{
	resume = 0,
	replay = 1,
	mainMenu = 2,
}

[Serializable]
public class pauseMenu : MonoBehaviour
{
	public pouseBtn BtnType;
	public GUITexture replay;
	public Texture2D[] replay_tex;
	public AudioClip click;
	public GameObject j;
	public GameObject Pousebutton;

	/// <summary>
	/// Resume is only the default, because a serialized Inspector value replaces it.
	/// </summary>
	public pauseMenu()
	{
		this.BtnType = pouseBtn.resume;
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (Input.touchCount > 0) {
			int i = 0;
			Touch[] touches = Input.touches;
			for (int count = touches.Length; i < count; i++) {
				if (touches[i].phase == TouchPhase.Began && this.replay.HitTest((Vector3)touches[i].position)
						) {
					this.replay.texture = this.replay_tex[1];
					this.OnActionUp();
				}
				if (touches[i].phase == TouchPhase.Ended) {
					this.replay.texture = this.replay_tex[0];
				}
			}
		}
	}

	public virtual void OnActionUp()
	{
		if (PlayerPrefs.GetInt("Sound"
					, 1) == 1) {
			this.audio.PlayOneShot(this.click);
		}
		switch (this.BtnType) {
		case pouseBtn.resume:
			this.j.active = false;
			this.Pousebutton.active = true;
			GameObject.Find("MAIN").SendMessage("doPaoused"
					, false);
			return;
		case pouseBtn.replay:
			Application.LoadLevel(1);
			return;
		case pouseBtn.mainMenu:
			Application.LoadLevel(0);
			// Time.timeScale is global and persists across scene loads, so it is set back to
			// normal speed here.
			Time.timeScale = 1;
			return;
		}
	}

}
