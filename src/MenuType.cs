/*
 * Tells the main menu (0) apart from the game menu (1).
 */
using UnityEngine;

public enum MenuType {
	MainMenu = 0,
	GameMenu = 1
}
