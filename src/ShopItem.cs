/*
 * Represents one purchasable shop entry whose bought count is saved under
 * "shopitem_<itemIndex>_quantity". OnEnable reloads that count and locks the entry once the cap is
 * reached, otherwise unlocks it. Buy checks availability, affordability and the cap, then raises
 * and saves the count, charges through ShopController.AddCurrency, locks at the cap and can unlock
 * a linked ShopListItem. UseItem spends one unit. The controller reference is taken in Start, so
 * ShowDialog and Buy only work after Start has run.
 */
using UnityEngine;

public class ShopItem : MonoBehaviour  {
	
	public int maxQuantity = 9;
	public int price = 100;
	
	public ShopListItem unlockableItem;
	
	public bool available;
	public int itemIndex;
	
	public int currentQuantity;
	
	public UILabel priceLabel;
	public UILabel quantityLabel;
	
	public bool hideQuantityOnDisable;

	public GameObject lockUI;
	public UIButton buyButton;
	private ShopController sc;
	
	void OnEnable(){
		if(buyButton == null){
			buyButton = GetComponent<UIButton>();
		}
		
		currentQuantity = PlayerPrefs.GetInt("shopitem_"+itemIndex+"_quantity",0);
		
		// With maxQuantity 9, a saved count of 3 leaves the item available, while 9 or any
		// negative value locks it.
		available = (currentQuantity >= 0 && currentQuantity < maxQuantity) ? true : false;
		if(!available){
			Lock();
		}
		else {
			Unlock();
		}
		
		UpdatePriceLabel();
	}
	
	// Use this for initialization
	void Awake () {
		
	}
	
	// Use this for initialization
	void Start () {
		// Reads the static set in ShopController.Awake, so that controller has to be awake first.
		sc = ShopController.Instance;
		if(sc == null){
			Debug.LogError("ShopController not found!");	
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void UpdateQuantityLabel(){
		if(quantityLabel){
			quantityLabel.text = currentQuantity.ToString();
		}
	}
	
	void UpdatePriceLabel(){
		if(priceLabel){
			priceLabel.text = price.ToString();
		}
	}
	
	
	
	public void ShowDialog(){
		sc.SetShopItem(this);
		sc.ShowDialog();
	}
	
	public void Buy(){
	
		// Example: price 100, currency 250, quantity 8 becomes quantity 9 and currency 150, and
		// the item then locks.
		if(available && sc.CanBuy(price) && currentQuantity < maxQuantity){
			currentQuantity++;
			PlayerPrefs.SetInt("shopitem_"+itemIndex+"_quantity",currentQuantity);
			
			sc.AddCurrency(-price);
			
			UpdateQuantityLabel();
			
			if(currentQuantity == maxQuantity){
				Lock();
			}
			
			// Buying unlocks the linked list item, and that unlock is persisted by
			// ShopListItem.Unlock.
			if(unlockableItem != null && !unlockableItem.available){
				unlockableItem.Unlock();
			}
		}
	}
	
	public void Unlock(){
		available = true;
		
		UpdateQuantityLabel();
		UpdateLockUI(available);
	}
	
	public void Lock(){
		available = false;
		
		UpdateLockUI(available);
	}
	
	/// <summary>
	/// A true flag enables the buy button and hides the overlay; with hideQuantityOnDisable, both
	/// labels are hidden while the item is locked.
	/// </summary>
	private void UpdateLockUI(bool flag){
		if(lockUI != null){
			lockUI.SetActive(!flag);
		}
		
		if(buyButton != null){
			buyButton.isEnabled = flag;
		}
		
		if(hideQuantityOnDisable){
			if(quantityLabel){
				quantityLabel.gameObject.SetActive(flag);
			}
			if(priceLabel){
				priceLabel.gameObject.SetActive(flag);
			}
		}
	}
	
	public void UseItem(){
		
		// The count never drops below zero, and the new value is saved at once.
		if(currentQuantity > 0){
			currentQuantity--;
			
			UpdateQuantityLabel();
			PlayerPrefs.SetInt("shopitem_"+itemIndex+"_quantity",currentQuantity);
		}
	}
	
}
