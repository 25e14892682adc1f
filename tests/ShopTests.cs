/*
 * Checks the shop through its saved state: the balance under "shopcurrency", each item's bought
 * quantity under "shopitem_{index}_quantity" and each list item's unlock flag under
 * "shoplistitem_{index}". Tests seed PlayerPrefs before building objects, because the objects read
 * those values when activated. They then press buttons and check labels, overlays, saved values
 * and the sound names written to the captured console.
 */
using UnityEngine;
using Xunit;

public class BalanceTests : SceneTest {

	[Fact]
	public void SavedBalanceShowsAndAddCurrencyAddsSpendsAndSaves () {
		// Saved before the shop is built, so the label reads it on activation.
		PlayerPrefs.SetInt("shopcurrency", 300);
		ShopController shop = Scene.Shop();
		Assert.Equal("300", shop.currencyLabel.text);

		shop.AddCurrency(50);
		Assert.Equal(350, PlayerPrefs.GetInt("shopcurrency", 0));
		// A negative amount spends: 350 minus 120 leaves 230, both shown and saved.
		shop.AddCurrency(-120);
		Assert.Equal("230", shop.currencyLabel.text);
		Assert.Equal(230, PlayerPrefs.GetInt("shopcurrency", 0));
	}

	[Fact]
	public void ClearPrefsOnStartStartsFromNothingSaved () {
		PlayerPrefs.SetInt("shopcurrency", 300);
		PlayerPrefs.SetInt("shopitem_3_quantity", 2);
		Assert.Equal("300", Scene.Shop().currencyLabel.text);

		// With clearPrefsOnStart, the saved 300 coins and the item quantity are wiped as the shop
		// activates, so the label reads 0.
		Assert.Equal("0", Scene.Shop(clearPrefsOnStart: true).currencyLabel.text);
		Assert.Equal(0, PlayerPrefs.GetInt("shopitem_3_quantity", 0));
	}
}

public class BuyingTests : SceneTest {

	[Fact]
	public void DialogYesBuysOneAndClosesTheDialog () {
		ShopController shop = Scene.Shop();
		shop.AddCurrency(250);
		// Scene.Item costs 100 at index 3, so one purchase from 250 leaves 150.
		ShopItem item = Scene.Item();

		item.ShowDialog();
		Assert.Equal("100", shop.buyPriceLabel.text);
		Assert.True(shop.dialogUI.activeSelf);

		shop.DialogYes();
		Assert.Equal(1, PlayerPrefs.GetInt("shopitem_3_quantity", 0));
		Assert.Equal("1", item.quantityLabel.text);
		Assert.Equal("150", shop.currencyLabel.text);
		Assert.Equal(150, PlayerPrefs.GetInt("shopcurrency", 0));
		Assert.False(shop.dialogUI.activeSelf);
		Assert.Contains("success", sounds.ToString());
	}

	[Fact]
	public void TooFewCoinsChangeNothingAndKeepTheDialogOpen () {
		ShopController shop = Scene.Shop();
		// One coin short of the 100 price.
		shop.AddCurrency(99);
		ShopItem item = Scene.Item();

		item.ShowDialog();
		shop.DialogYes();
		Assert.Equal(0, item.currentQuantity);
		Assert.Equal("99", shop.currencyLabel.text);
		Assert.True(shop.dialogUI.activeSelf);
		Assert.Contains("deny", sounds.ToString());
	}

	[Fact]
	public void EqualBalanceBuysAndReachingMaxQuantityLocksItemAndUnlocksListItem () {
		ShopController shop = Scene.Shop();
		ShopListItem listItem = Scene.Load<ShopListItem>(list => {
			list.itemIndex = 5;
			list.lockOnStart = true;
		});
		// One of the two allowed is already bought, so this purchase reaches maxQuantity, and 100
		// coins exactly pays for it, leaving 0.
		PlayerPrefs.SetInt("shopitem_3_quantity", 1);
		ShopItem item = Scene.Item(shopItem => shopItem.unlockableItem = listItem);
		shop.AddCurrency(100);

		item.ShowDialog();
		shop.DialogYes();
		Assert.Equal(2, item.currentQuantity);
		Assert.Equal("0", shop.currencyLabel.text);
		Assert.True(item.lockUI.activeSelf);
		Assert.False(item.buyButton.isEnabled);
		// Reaching the limit unlocks the linked list item, saves its flag as 1 and hides the shop
		// lock overlay it had shown.
		Assert.True(listItem.available);
		Assert.Equal(1, PlayerPrefs.GetInt("shoplistitem_5", 0));
		Assert.False(shop.lockUI.activeSelf);
	}

	[Fact]
	public void ShopAndDialogOpenAndClose () {
		ShopController shop = Scene.Shop();
		shop.ShowShop();
		shop.ShowDialog();
		Assert.True(shop.shopUI.activeSelf && shop.dialogUI.activeSelf);
		shop.CloseDialog();
		shop.CloseShop();
		Assert.False(shop.shopUI.activeSelf || shop.dialogUI.activeSelf);
	}
}

public class ShopItemTests : SceneTest {

	[Fact]
	public void OnEnableRereadsQuantityAndLocksAtMaxQuantity () {
		Scene.Shop();
		// Quantity 2 equals maxQuantity, so the item starts locked.
		PlayerPrefs.SetInt("shopitem_3_quantity", 2);
		ShopItem item = Scene.Item();
		Assert.False(item.available);
		Assert.True(item.lockUI.activeSelf);
		Assert.False(item.buyButton.isEnabled);

		// Lowering the saved quantity and then toggling the object shows that OnEnable rereads it
		// and unlocks the item.
		PlayerPrefs.SetInt("shopitem_3_quantity", 1);
		item.gameObject.SetActive(false);
		item.gameObject.SetActive(true);
		Assert.Equal("1", item.quantityLabel.text);
		Assert.False(item.lockUI.activeSelf);
		Assert.True(item.buyButton.isEnabled);
	}

	[Fact]
	public void HideQuantityOnDisableHidesTheLabelsOfALockedItem () {
		Scene.Shop();
		PlayerPrefs.SetInt("shopitem_3_quantity", 2);
		// The seeded quantity of 2 starts the item locked, which is when hideQuantityOnDisable
		// hides both labels.
		ShopItem item = Scene.Item(shopItem => shopItem.hideQuantityOnDisable = true);
		Assert.False(item.priceLabel.gameObject.activeSelf);
		Assert.False(item.quantityLabel.gameObject.activeSelf);
	}

	[Fact]
	public void UseItemLeavesOneFewerAndSavesItButNeverBelowZero () {
		Scene.Shop();
		PlayerPrefs.SetInt("shopitem_3_quantity", 1);
		ShopItem item = Scene.Item();

		item.UseItem();
		Assert.Equal("0", item.quantityLabel.text);
		// The -1 default shows that a 0 was actually saved, not left missing.
		Assert.Equal(0, PlayerPrefs.GetInt("shopitem_3_quantity", -1));
		// A second use at 0 leaves the quantity at 0.
		item.UseItem();
		Assert.Equal(0, item.currentQuantity);
	}
}

public class ShopListItemTests : SceneTest {

	[Fact]
	public void LockOnStartLocksUntilSavedAsUnlockedAndDisablingClosesTheOverlay () {
		ShopController shop = Scene.Shop();
		ShopListItem listItem = Scene.Load<ShopListItem>(list => {
			list.itemIndex = 5;
			list.lockOnStart = true;
		});
		// The locked list item shows the shop's single lock overlay.
		Assert.False(listItem.available);
		Assert.True(shop.lockUI.activeSelf);

		// A saved flag of 1 overrides lockOnStart, and loading this unlocked item hides the shared
		// overlay.
		PlayerPrefs.SetInt("shoplistitem_6", 1);
		ShopListItem unlocked = Scene.Load<ShopListItem>(list => {
			list.itemIndex = 6;
			list.lockOnStart = true;
		});
		Assert.True(unlocked.available);
		Assert.False(shop.lockUI.activeSelf);

		// Disabling the locked item keeps the overlay off, and re-enabling it after its flag is
		// saved rereads the flag as unlocked.
		listItem.gameObject.SetActive(false);
		Assert.False(shop.lockUI.activeSelf);
		PlayerPrefs.SetInt("shoplistitem_5", 1);
		listItem.gameObject.SetActive(true);
		Assert.True(listItem.available);
	}

	[Fact]
	public void WithoutLockOnStartItIsUnlockedAndSaved () {
		ShopController shop = Scene.Shop();
		// Without lockOnStart the item unlocks itself and saves its own flag.
		ShopListItem listItem = Scene.Load<ShopListItem>(list => list.itemIndex = 5);
		Assert.True(listItem.available);
		Assert.Equal(1, PlayerPrefs.GetInt("shoplistitem_5", 0));
		Assert.False(shop.lockUI.activeSelf);
	}
}
