/*
 * Enums giving main-menu and game-over buttons fixed integer values.
 */
using System;
using UnityEngine;

[Serializable]
public enum MainMenuBtn
{
	play = 0,
	rate = 1,
}

[Serializable]
public enum gameOverBtn
{
	replay = 0,
	mainMenu = 1,
}
