/*
 * Holds the player's shop currency, saved in PlayerPrefs under "shopcurrency", along with the shop
 * panel, the purchase dialog, the lock overlay and the feedback sounds. Awake publishes the
 * component through the static Instance, which shop items and list items look up, then loads the
 * currency (default 0) and shows it. A purchase runs as ShopItem.ShowDialog calling SetShopItem
 * and ShowDialog, then DialogYes checking the price and calling the item's Buy, which charges
 * through AddCurrency. List items drive the lock overlay through UpdateLockUI and CloseLockUI.
 */
using UnityEngine;

public class ShopController : MonoBehaviour  {
	
	public static ShopController Instance;
	
	public bool clearPrefsOnStart;
	
	public int currency;
	
	public UILabel currencyLabel;
	public UILabel buyPriceLabel;
	
	public ShopListItem currentListItem;
	public ShopItem currentShopItem;
	
	public GameObject shopUI;
	public GameObject dialogUI;
	public GameObject lockUI;
	
	public AudioClip successSound;
	public AudioClip denySound;
	public AudioSource aSource;
	
	// Use this for initialization
	void Awake () {
		Instance = this;
		
		// Wiping every PlayerPrefs key also resets all item quantities and list-item unlocks, not
		// only the currency.
		if(clearPrefsOnStart){
			PlayerPrefs.DeleteAll();
		}
		
		currency = PlayerPrefs.GetInt("shopcurrency",0);
		
		UpdateCurrencyUI();
		InitAudioSource();
	}
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void InitAudioSource(){
		// A spatialBlend of 0 makes the source fully 2D, so shop sounds ignore where the object
		// sits in the scene.
		aSource = gameObject.AddComponent<AudioSource>();
		aSource.spatialBlend = 0f;
	}
	
	public void AddCurrency(int value){
		// A negative value deducts, and each change is written to PlayerPrefs at once.
		currency += value;
		
		SaveCurrency();
		UpdateCurrencyUI();
	}
	
	public void UpdateLockUI(bool flag){
		// The overlay shows when flag is false, meaning the current list item is locked.
		lockUI.SetActive(!flag);
	}
	
	public void CloseLockUI(){
		lockUI.SetActive(false);
	}

	
	public void SetListItem(ShopListItem item){
		
		if(currentListItem != item){
			currentListItem = item;
		}
	}
	
	public void SetShopItem(ShopItem item){
		
		// The price label is rewritten only when the selection actually changes.
		if(currentShopItem != item){
			currentShopItem = item;
			buyPriceLabel.text = currentShopItem.price.ToString();
		}
		
	}
	
	public void ShowDialog(){
		dialogUI.SetActive(true);
	}
	
	public void CloseDialog(){
		dialogUI.SetActive(false);
	}
	
	public void DialogYes(){
		
		// When the player can't afford the price, the dialog stays open and only the deny sound
		// plays.
		if(CanBuy(currentShopItem.price)){
			CloseDialog();
			currentShopItem.Buy();
			UpdateCurrencyUI();
			
			PlaySound(successSound);
		}
		else {
			PlaySound(denySound);
		}
	}
	
	public void ShowShop(){
	
		shopUI.SetActive(true);
	}
	
	public void CloseShop(){
		shopUI.SetActive(false);
	}
	
	public void UpdateCurrencyUI(){
		currencyLabel.text = currency.ToString();
	}
	
	public bool CanBuy(int price){
		
		// An exact match counts as affordable: 100 currency buys a 100-price item and leaves 0.
		if(currency >= price){
			return(true);
		}
	
		return(false);
	}
	
	public void PlaySound(AudioClip clip){
		aSource.PlayOneShot(clip);
	}
	
	
	public void SaveCurrency(){
		PlayerPrefs.SetInt("shopcurrency", currency);
	}
}
