// The start: plays the engine's part for the store opened over the main menu, then taps the buttons named.
//   dotnet run --project example -- [--ch] [--coins N] [--iap] [button | Escape] ...
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program {
	public static void Main(string[] args) {
		int i = 0;
		for (; i < args.Length && args[i].StartsWith("--"); i++) {
			if (args[i] == "--ch") {
				Config.SharedConfig.IsChinese = true;
			} else if (args[i] == "--iap") {
				Config.SharedConfig.SupportIAP = true;
			} else if (args[i] == "--coins") {
				Config.SharedConfig.MyCoin = int.Parse(args[++i]);
			}
		}
		MainMenu menu = LoadMainMenu();
		StorePage store = StoreScene.Load();
		Engine.Run();
		Show(store, menu);
		for (; i < args.Length; i++) {
			Console.WriteLine("> " + args[i]);
			GameObject button = GameObject.Find(args[i]);
			if (args[i] == "Escape") {
				Engine.Press(KeyCode.Escape);
			} else if (button != null) {
				Engine.Tap(button.transform.position);
			} else {
				Console.WriteLine("nothing named " + args[i] + " to tap");
			}
			Engine.Run();
			Show(store, menu);
		}
	}

	/// <summary>The MainMenu scene, loaded alone, as it stands when it has opened the store.</summary>
	public static MainMenu LoadMainMenu() {
		SceneManager.LoadScene("MainMenu");
		MainMenu menu = new GameObject("bg").AddComponent<MainMenu>();
		menu.Mask = new GameObject("MenuMask").AddComponent<SpriteRenderer>();
		menu.currentPage = MainMenu.Page.Store;
		return menu;
	}

	static void Show(StorePage store, MainMenu menu) {
		if (GameObject.Find("StoreBack") == null) {
			Console.WriteLine("store closed; main menu: page " + menu.currentPage + (menu.Mask.enabled ? ", masked" : ""));
		} else {
			Console.WriteLine(GameObject.Find("HeadLine").GetComponent<UILabel>().text + " | " + GameObject.Find("BuyCoinText").GetComponent<UILabel>().text
				+ " | coins " + store.CoinLabel.text + ", hints " + store.HintLabel.text + ", bombs " + store.BombLabel.text
				+ ", refreshes " + store.RefreshLabel.text + ", time " + store.TimeLabel.text);
		}
	}
}
