/*
 * Names four saved-preference entries with explicit values 0 to 3.
 */
using UnityEngine;

public enum PlayerPrefsCollection {
	LevelList = 0,
	LastCompletedLevel = 1,
	SoundVolume = 2,
	RateUs = 3,
	
}
