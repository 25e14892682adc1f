using UnityEngine;

// Menu General State
public enum MenuState {
	/// <summary>
	/// None comes first, so a default-initialized field reads None.
	/// </summary>
	None,
	Game,
	MainMenu,
	PauseGame,
	WinMenu,
	LooseMenu,
	LevelSelect
}
