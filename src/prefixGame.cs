/*
 * Activates a game item, and optionally a sub-item, picked by index from menu arguments, then sets
 * the time scale back to 1.
 */
using UnityEngine;

public class prefixGame : MonoBehaviour  {
	
	public static prefixGame Instance;
	
	public GameObject[] gameItems;
	public GameObject[] gameSubItems;
	
	public int gameItemIndex;
	public int gameSubItemIndex;
	
	public GameObject activeItem;
	public GameObject activeSubItem;
	
	// Use this for initialization
	void Awake () {
		Instance = this;
	}
	
	public void LoadGame(int[] menuArgs){
		
		// menuArgs[0] indexes gameItems and menuArgs[1] indexes gameSubItems; {2, 0} activates
		// gameItems[2] and gameSubItems[0].
		if(menuArgs.Length > 0){
			gameItemIndex = menuArgs[0];
			activeItem = gameItems[gameItemIndex];
			activeItem.SetActive(true);
			if(menuArgs.Length > 1){
				gameSubItemIndex = menuArgs[1];
				activeSubItem = gameSubItems[gameSubItemIndex];
				activeSubItem.SetActive(true);
			}
		}
		else {
		
		}
		
		// This runs even when no arguments are given, so time always resumes at normal speed.
		Time.timeScale = 1;
	}
	
}
