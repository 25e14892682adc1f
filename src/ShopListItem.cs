/*
 * Represents a shop list entry whose unlocked state is saved as 1 or 0 under
 * "shoplistitem_<itemIndex>". On each enable it registers itself as the controller's current list
 * item and reads the saved state. It locks only when lockOnStart is set and nothing is saved;
 * otherwise it unlocks and saves 1.
 */
using UnityEngine;

public class ShopListItem : MonoBehaviour  {
	
	public bool lockOnStart;
	public bool available;
	public int itemIndex;
	
	private ShopController sc;
	
	void OnEnable(){
		
		sc = ShopController.Instance;
		
		if(sc != null){
			sc.SetListItem(this);
		}
		else {
			Debug.LogError("ShopController not found!");	
		}
		
		available = (PlayerPrefs.GetInt("shoplistitem_"+itemIndex,0) == 1) ? true : false;
		
		if(lockOnStart && !available){
			Lock();
		}
		else {
			Unlock();	
		}
	}
	
	void OnDisable(){
		// Hides the shared overlay when this entry is disabled.
		sc.CloseLockUI();
	}
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	private void UpdateLockUI(bool flag){
		// Only the current list item may change the shared lock overlay.
		if(sc != null && sc.currentListItem == this){
			sc.UpdateLockUI(flag);
		}
	}
	
	public void Unlock(){
		available = true;
		
		PlayerPrefs.SetInt("shoplistitem_"+itemIndex,1);
		
		UpdateLockUI(available);
	}
	
	public void Lock(){
		available = false;
		
		PlayerPrefs.SetInt("shoplistitem_"+itemIndex,0);
		
		UpdateLockUI(available);
	}
	
}
