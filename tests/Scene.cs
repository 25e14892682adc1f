using System;
using System.IO;
using UnityEngine;
using Xunit;

// PlayerPrefs, ShopController.Instance and Time.timeScale are static, as in the engine.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts each test with nothing saved, and keeps the sounds that the shop plays.
/// </summary>
public abstract class SceneTest {
	protected readonly StringWriter sounds = new StringWriter();

	protected SceneTest () {
		PlayerPrefs.DeleteAll();
		ShopController.Instance = null;
		Time.timeScale = 1;
		Console.SetOut(sounds);
	}
}

/// <summary>
/// Builds the scripts' objects as a loaded scene does: inactive, components added and their fields
/// set, then activated.
/// </summary>
public static class Scene {

	public static T Load<T> (Action<T> setFields) where T : MonoBehaviour, new() {
		GameObject obj = Inactive(typeof(T).Name);
		T component = obj.AddComponent<T>();
		setFields(component);
		obj.SetActive(true);
		return component;
	}

	public static GameObject Inactive (string name) {
		GameObject obj = new GameObject(name);
		obj.SetActive(false);
		return obj;
	}

	public static UILabel Label () {
		return new GameObject("Label").AddComponent<UILabel>();
	}

	public static ShopController Shop (bool clearPrefsOnStart = false) {
		return Load<ShopController>(shop => {
			shop.clearPrefsOnStart = clearPrefsOnStart;
			shop.currencyLabel = Label();
			shop.buyPriceLabel = Label();
			shop.shopUI = Inactive("ShopUI");
			shop.dialogUI = Inactive("DialogUI");
			shop.lockUI = Inactive("LockUI");
			shop.successSound = new AudioClip { name = "success" };
			shop.denySound = new AudioClip { name = "deny" };
		});
	}

	/// <summary>
	/// A 100-coin item with index 3 that locks at 2, its buy button on its own object.
	/// </summary>
	public static ShopItem Item (Action<ShopItem> setFields = null) {
		return Load<ShopItem>(item => {
			item.gameObject.AddComponent<UIButton>();
			item.itemIndex = 3;
			item.price = 100;
			item.maxQuantity = 2;
			item.priceLabel = Label();
			item.quantityLabel = Label();
			item.lockUI = Inactive("ItemLockUI");
			setFields?.Invoke(item);
		});
	}
}
