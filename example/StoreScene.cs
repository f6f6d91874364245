// The StorePage scene as the engine would load it: its objects, their components and the fields it wires.
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Builds the StorePage scene's objects by hand over the active scene and returns its StorePage. It
/// fills StorePage's public fields directly and LangugeManager's private fields by reflection.
/// Nothing runs until Engine.Run, which wakes the scripts.
/// </summary>
public static class StoreScene {
	/// <summary>Loads the store over the active scene; its scripts wake at the next frame.</summary>
	public static StorePage Load() {
		SceneManager.LoadScene("StorePage", LoadSceneMode.Additive);
		// Its one clip sits at index 0, the index SoundEffect.Click names, so a click logs "sound:
		// click".
		new GameObject("SoundEffect").AddComponent<SoundEffect>().Sounds = new[] { new AudioClip { name = "click" } };
		GameObject back = new GameObject("StoreBack");
		StorePage store = back.AddComponent<StorePage>();
		// LangugeManager shares StoreBack with StorePage, so both go when StoreBack is destroyed.
		LangugeManager texts = back.AddComponent<LangugeManager>();
		store.MainCamera = new GameObject("StorePageCamera").AddComponent<Camera>();
		// The UI root and the store camera are roots of their own, apart from StoreBack;
		// AssertStoreGone checks that each of them is gone.
		Transform root = new GameObject("StoreUIRoot").transform;
		store.UICamera = Add("Camera", root).AddComponent<Camera>();
		store.CoinLabel = Add("CoinLabel", root).AddComponent<UILabel>();
		store.CoinLabel1 = Add("CoinLabel1", root).AddComponent<UILabel>();
		store.HintLabel = Add("HintLabel", root).AddComponent<UILabel>();
		store.BombLabel = Add("BombLabel", root).AddComponent<UILabel>();
		store.RefreshLabel = Add("RefreshLabel", root).AddComponent<UILabel>();
		store.TimeLabel = Add("TimeLabel", root).AddComponent<UILabel>();
		Wire(texts, "StorePage_HeadLine", Add("HeadLine", root).AddComponent<UILabel>());
		store.Mask = Add("Mask", back.transform).AddComponent<SpriteRenderer>();
		Button("btnHomeStore", back.transform, -4f, 7f);
		Button("storeBar", back.transform, 2f, 7f);
		store.BuyPropPanel = Add("BuyPropPanel", back.transform);
		store.BuyCoinPanel = Add("BuyCoinPanel", back.transform);
		// The coin panel starts 12 to the right; the tests read x 12 as put aside and x 0 as
		// shown.
		store.BuyCoinPanel.transform.localPosition = new Vector3(12f, 0f, 0f);
		string[] props = { "Hint", "Bomb", "Refresh", "Time" };
		string[] coins = { "buy3", "buy6", "buy15", "buy20" };
		for (int i = 0; i < 4; i++) {
			// Lays the four buttons out on a two-by-two grid, six apart so their unit boxes never
			// overlap: i 0 at (-3, 3), 1 at (3, 3), 2 at (-3, -1), 3 at (3, -1).
			float x = i % 2 == 0 ? -3f : 3f, y = i < 2 ? 3f : -1f;
			string sprite = "buy" + props[i];
			// For the Time button, its SpriteRenderer goes into StorePage_buyTimeBack, and sprites
			// named buyTime_en and buyTime_ch go into buyTime_en and buyTime_ch.
			Wire(texts, "StorePage_" + sprite + "Back", Button("btnBuy" + props[i], store.BuyPropPanel.transform, x, y).AddComponent<SpriteRenderer>());
			Wire(texts, sprite + "_en", new Sprite { name = sprite + "_en" });
			Wire(texts, sprite + "_ch", new Sprite { name = sprite + "_ch" });
			Button(coins[i], store.BuyCoinPanel.transform, x, y);
		}
		// BuyCoinText is both a tappable box and the label that Program prints.
		Wire(texts, "StorePage_BuyCoinText", Button("BuyCoinText", store.BuyPropPanel.transform, 0f, -5f).AddComponent<UILabel>());
		// It has the same local point as BuyCoinText but sits on the coin panel, so its world x is
		// 12 while that panel is aside, and a tap at (0, -5) hits only BuyCoinText.
		Button("btnCloseBuyCoin", store.BuyCoinPanel.transform, 0f, -5f);
		return store;
	}

	static GameObject Add(string name, Transform parent) {
		GameObject obj = new GameObject(name);
		obj.transform.parent = parent;
		return obj;
	}

	/// <summary>
	/// The default 1 by 1 box is centred on the position, so Engine.Tap at the button's position
	/// always lands inside it.
	/// </summary>
	static GameObject Button(string name, Transform parent, float x, float y) {
		GameObject button = Add(name, parent);
		button.transform.localPosition = new Vector3(x, y, 0f);
		button.AddComponent<BoxCollider2D>();
		return button;
	}

	// A serialized field, set as the scene holds it.
	static void Wire(object target, string field, object value) {
		// If no private instance field has this name, GetField gives null and SetValue throws
		// NullReferenceException.
		target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
	}
}
