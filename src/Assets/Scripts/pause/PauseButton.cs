/*
 * Pauses the game the moment a touch begins on the pause button. It plays a click if the "Sound"
 * preference is on, shows the pause menu, turns this component off, and sends messages to objects
 * named "HeyzapAds" and "MAIN". An ended touch anywhere resets the button texture.
 */
using System;
using UnityEngine;

[Serializable]
public class PauseButton : MonoBehaviour
{
	public GUITexture pausebutton;
	public Texture2D[] pausebutton_tex;
	public GameObject pauseMenu;
	public AudioClip click;

	public virtual void Update()
	{
		if (Input.touchCount > 0) {
			int i = 0;
			Touch[] touches = Input.touches;
			for (int count = touches.Length; i < count; i++) {
				if (touches[i].phase == TouchPhase.Began && this.pausebutton.HitTest((Vector3)touches[i].position)
						) {
					this.pausebutton.texture = this.pausebutton_tex[1];
					this.onActionUp();
				}
				if (touches[i].phase == TouchPhase.Ended) {
					this.pausebutton.texture = this.pausebutton_tex[0];
				}
			}
		}
	}

	public virtual void onActionUp()
	{
		if (PlayerPrefs.GetInt("Sound"
					, 1) == 1) {
			this.audio.PlayOneShot(this.click);
		}
		this.pauseMenu.active = true;
		this.active = false;
		// Both objects must exist under exactly these names, because each Find result is used
		// without a null check.
		GameObject.Find("HeyzapAds").SendMessage("showads");
		GameObject.Find("MAIN").SendMessage("doPaoused"
				, true);
	}

}
