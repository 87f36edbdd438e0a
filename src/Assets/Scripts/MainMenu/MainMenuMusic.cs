/*
 * Toggles the main-menu music when a touch ends on the Sound button, and stores the on/off state
 * in PlayerPrefs under "Music", where 1 means on and is the default. Awake restores the saved
 * state and shows the saved Score and Drift values. Update swaps between pressed and released
 * textures. Escape quits the application.
 */
using System;
using UnityEngine;

[Serializable]
public class MainMenuMusic : MonoBehaviour
{
	public GUITexture Sound;
	/// <summary>
	/// Index 0 is on, 1 is on and pressed, 2 is off and 3 is off and pressed, so the array needs
	/// four entries.
	/// </summary>
	public Texture2D[] Sound_tex;
	public AudioClip click;
	public GUIText Drift;
	public GUIText Score;

	public virtual void Awake()
	{
		if (PlayerPrefs.GetInt("Music"
					, 1) == 1) {
			this.Sound.texture = this.Sound_tex[0];
			this.audio.Play();
		} else {
			this.Sound.texture = this.Sound_tex[2];
			this.audio.Stop();
		}
		this.Score.text = PlayerPrefs.GetInt("Score"
				, 0).ToString();
		this.Drift.text = PlayerPrefs.GetInt("Drift"
				, 0).ToString();
	}

	public virtual void Update()
	{
		if (Input.touchCount > 0) {
			int i = 0;
			Touch[] touches = Input.touches;
			for (int count = touches.Length; i < count; i++) {
				if (touches[i].phase == TouchPhase.Began) {
					if (this.Sound.HitTest((Vector3)touches[i].position)
							) {
						if (PlayerPrefs.GetInt("Music"
									, 1) == 1) {
							this.Sound.texture = this.Sound_tex[1];
						} else {
							this.Sound.texture = this.Sound_tex[3];
						}
					}
				} else {
					// The toggle happens on release, not on press, so a finger dragged off the
					// button before lifting changes nothing.
					if (touches[i].phase == TouchPhase.Ended) {
						if (this.Sound.HitTest((Vector3)touches[i].position)
								) {
							this.OnActionUp();
						}
						// The texture is reset on every ended touch, even one off the button, and
						// it is read after OnActionUp so it shows the new state.
						if (PlayerPrefs.GetInt("Music"
									, 1) == 1) {
							this.Sound.texture = this.Sound_tex[0];
						} else {
							this.Sound.texture = this.Sound_tex[2];
						}
					}
				}
			}
		}
		if (Input.GetKeyDown(KeyCode.Escape)) {
			Application.Quit();
		}
	}

	public virtual void OnActionUp()
	{
		if (PlayerPrefs.GetInt("Music"
					, 1) == 1) {
			PlayerPrefs.SetInt("Music"
					, 0);
			this.audio.Stop();
		} else {
			PlayerPrefs.SetInt("Music"
					, 1);
			this.audio.Play();
		}
	}

}
