/*
 * Works like the music toggle but for sound effects, and keeps its state in PlayerPrefs under
 * "Sound" with a default of 1 (on). Other scripts read that key before they play their click clip.
 * Awake only sets the button texture and stops this object's audio when sound is off. A touch
 * ending over the button flips the setting.
 */
using System;
using UnityEngine;

[Serializable]
public class MainMenuSound : MonoBehaviour
{
	public GUITexture Sound;
	public Texture2D[] Sound_tex;
	public AudioClip click;

	public virtual void Awake()
	{
		if (PlayerPrefs.GetInt("Sound"
					, 1) == 1) {
			this.Sound.texture = this.Sound_tex[0];
		} else {
			this.Sound.texture = this.Sound_tex[2];
			this.audio.Stop();
		}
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
						if (PlayerPrefs.GetInt("Sound"
									, 1) == 1) {
							this.Sound.texture = this.Sound_tex[1];
						} else {
							this.Sound.texture = this.Sound_tex[3];
						}
					}
				} else {
					if (touches[i].phase == TouchPhase.Ended) {
						if (this.Sound.HitTest((Vector3)touches[i].position)
								) {
							this.OnActionUp();
						}
						if (PlayerPrefs.GetInt("Sound"
									, 1) == 1) {
							this.Sound.texture = this.Sound_tex[0];
						} else {
							this.Sound.texture = this.Sound_tex[2];
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// The click plays only when sound is switched on, so turning sound off makes no noise.
	/// </summary>
	public virtual void OnActionUp()
	{
		if (PlayerPrefs.GetInt("Sound"
					, 1) == 1) {
			PlayerPrefs.SetInt("Sound"
					, 0);
		} else {
			PlayerPrefs.SetInt("Sound"
					, 1);
			this.audio.PlayOneShot(this.click);
		}
	}

}
