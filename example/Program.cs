// Plays the part of the Unity engine and the scene for the shop and the game loader: builds the
// objects as a loaded scene would, presses the buttons as a player would and prints what the
// player would see after each step.
using System;
using System.Linq;
using UnityEngine;

// The scene: each object inactive, its components added and their fields set, then activated.
GameObject controllerObject = Inactive("Shop");
ShopController shop = controllerObject.AddComponent<ShopController>();
shop.currencyLabel = new GameObject("CurrencyLabel").AddComponent<UILabel>();
shop.buyPriceLabel = new GameObject("BuyPriceLabel").AddComponent<UILabel>();
shop.shopUI = Inactive("ShopUI");
shop.dialogUI = Inactive("DialogUI");
shop.lockUI = Inactive("ShopLockUI");
shop.successSound = new AudioClip { name = "success" };
shop.denySound = new AudioClip { name = "deny" };
controllerObject.SetActive(true);

GameObject listItemObject = Inactive("ListItem");
ShopListItem listItem = listItemObject.AddComponent<ShopListItem>();
listItem.lockOnStart = true;
listItemObject.SetActive(true);

GameObject itemObject = Inactive("Item");
ShopItem item = itemObject.AddComponent<ShopItem>();
itemObject.AddComponent<UIButton>();
item.price = 100;
item.maxQuantity = 2;
item.priceLabel = new GameObject("PriceLabel").AddComponent<UILabel>();
item.quantityLabel = new GameObject("QuantityLabel").AddComponent<UILabel>();
item.lockUI = Inactive("ItemLockUI");
item.unlockableItem = listItem;
itemObject.SetActive(true);

GameObject loaderObject = Inactive("Game");
prefixGame game = loaderObject.AddComponent<prefixGame>();
game.gameItems = new[] { Inactive("Level1"), Inactive("Level2") };
game.gameSubItems = new[] { Inactive("Level2Easy"), Inactive("Level2Hard") };
loaderObject.SetActive(true);

Show("Scene loaded");
shop.ShowShop();
Show("Open the shop");
shop.AddCurrency(250);
Show("Get 250 coins");
for(int i = 0; i < item.maxQuantity; i++){
	item.ShowDialog();
	Show("Pick the item");
	shop.DialogYes();
	Show("Confirm");
}
item.ShowDialog();
shop.DialogYes();
Show("Pick the item and confirm once more");
item.UseItem();
Show("Use one item");
itemObject.SetActive(false);
itemObject.SetActive(true);
Show("Disable and re-enable the item");
shop.CloseShop();
Show("Close the shop");

// The menu has frozen time; loading the game lets it run again.
Time.timeScale = 0;
game.LoadGame(new[] { 1, 0 });
string active = string.Join(", ", game.gameItems.Concat(game.gameSubItems).Where(obj => obj.activeSelf).Select(obj => obj.name));
Console.WriteLine($"Load game 1 with sub-item 0: active {active}; Time.timeScale {Time.timeScale}");

GameObject Inactive (string name) {
	GameObject obj = new GameObject(name);
	obj.SetActive(false);
	return obj;
}

void Show (string step) {
	Console.WriteLine($"{step}: balance {shop.currencyLabel.text}, buy price {shop.buyPriceLabel.text ?? "-"}, "
		+ $"item price {item.priceLabel.text}, quantity {item.quantityLabel.text}, "
		+ $"item lock overlay {OnOff(item.lockUI)}, buy button {(item.buyButton.isEnabled ? "enabled" : "disabled")}, "
		+ $"shop lock overlay {OnOff(shop.lockUI)}, shop {OnOff(shop.shopUI)}, dialog {OnOff(shop.dialogUI)}");
}

string OnOff (GameObject obj) {
	return obj.activeSelf ? "on" : "off";
}
