/*
 * Runs the in-game store: shows coin and item counts from Config.SharedConfig, turns taps on named
 * 2D colliders into purchases and animations, and slides between the item panel and the coin
 * panel. Item purchases spend coins right away and count how many of each were bought in this
 * visit. GoBack then hands those counts back to whichever screen opened the store, and destroys
 * the store objects. Coin purchases run in two steps: DoBuy records coin2add and calls the Android
 * activity's doPay, and CoinsBought later credits coin2add. The static Valid and GoCoinPanel flags
 * carry state between the store and the code that opens it.
 */
using UnityEngine;
using System.Collections;
using TheNextFlow.UnityPlugins;
/// <summary>
/// 商店
/// </summary>
public class StorePage : MonoBehaviour {
	/// <summary>
	/// Set true in Start and false in GoBack, so a second GoBack started before the first finishes
	/// its 0.8 s wait exits without doing anything.
	/// </summary>
	public static bool Valid = false;
	/// <summary>
	/// When true, the store opens straight onto the coin panel, and closing that panel leaves the
	/// store instead of sliding back to the items.
	/// </summary>
	public static bool GoCoinPanel = false;
	public Camera MainCamera;
	public Camera UICamera;
	public UILabel CoinLabel;
	public UILabel CoinLabel1;
	public UILabel HintLabel;
	public UILabel BombLabel;
	public UILabel RefreshLabel;
	public UILabel TimeLabel;
	/// <summary>
	/// Touch count from the previous frame; a tap is handled only while this is 0, so a held finger
	/// acts once and not on every frame.
	/// </summary>
	private int lastTouchCount = 0;
	/// <summary>
	/// Items bought during this visit; GoBack adds these deltas to the ToolBar counters, since that
	/// ToolBar keeps its own counts.
	/// </summary>
	private int nHintBought = 0;
	private int nBombBought = 0;
	private int nRefreshBought = 0;
	private GameObject goCoinNot = null;
	private PopUpWindow PopUp;
	public SpriteRenderer Mask; 
	private GameObject goSupportNot = null;
	public GameObject BuyCoinPanel;
	public GameObject BuyPropPanel;
	/// <summary>
	/// Coins to credit for the pending coin purchase; DoBuy sets it and CoinsBought adds it, so the
	/// last DoBuy call decides the amount.
	/// </summary>
	private int coin2add = 0;

	// Use this for initialization
	void Start () {
		CoinLabel.text = Config.SharedConfig.MyCoin.ToString();
		CoinLabel1.text = Config.SharedConfig.MyCoin.ToString();
		HintLabel.text = Config.SharedConfig.MyHint.ToString ();
		BombLabel.text = Config.SharedConfig.MyBomb.ToString ();
		RefreshLabel.text = Config.SharedConfig.MyRefresh.ToString ();
		TimeLabel.text = Config.SharedConfig.MyAddTime.ToString ();

		// Marks the store as live so that GoBack will proceed.
		Valid = true;
		if (GoCoinPanel == true) {
			StartCoroutine( GoBuyCoinPanel() );
		}
		// Full-screen layouts shrink the whole store to 90 percent.
		if (Config.SharedConfig.IsFullScreen == true) {
			gameObject.transform.localScale = new Vector3(0.9f, 0.9f, 0.9f);
		}
	}

	void Update() {
		// figure out which touch to use
		Vector2 touchPos = Vector2.zero;
		if (Input.touchCount > 0) {
			// A touch takes priority over the mouse; for the mouse, only the frame of the click
			// counts, because GetMouseButtonDown is true for one frame.
			touchPos = Input.GetTouch(0).position;
		} else if (Input.GetMouseButtonDown(0)) {
			// On the desktop, detect mouse input.
			Vector3 pos = Input.mousePosition;
			touchPos = new Vector2(pos.x, Input.mousePosition.y);
		}
        // Escape leaves the store and skips the tap handling for this frame.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            StartCoroutine(GoBack());
            return;
        }

        if (touchPos != Vector2.zero && lastTouchCount == 0) {
			// The screen point goes through MainCamera into world space, and a zero-length
			// Physics2D raycast then works as a point test that finds the collider under the tap.
			Vector3 pos = MainCamera.ScreenToWorldPoint(touchPos);

			// Touch to pixel
			Vector2 touchPosWorld2D = pos; 

			RaycastHit2D hitInformation =
				Physics2D.Raycast(touchPosWorld2D, Vector2.zero);
			lastTouchCount = Input.touchCount;

			// While a popup is set, taps go only to its OK button or the "SupportNot" object, and
			// the store buttons below are ignored.
			if (PopUp != null) {
				if (hitInformation && hitInformation.transform.gameObject == PopUp.OkButton) {
					SoundEffect.Instance.PlaySound(SoundEffect.Click, 0);
					iTween.ScaleBy(PopUp.OkButton, new Vector3(1.1f, 1.1f, 1.1f), 0.3f);
					iTween.ScaleBy(PopUp.OkButton, iTween.Hash("amount", new Vector3(0.9f, 0.9f, 0.9f), "time", 0.2f, "delay", 0.3f));
					StartCoroutine( ClosePopUp() );
				} else if (hitInformation && hitInformation.transform.gameObject.name == "SupportNot" && goSupportNot != null) {
					SoundEffect.Instance.PlaySound(SoundEffect.Click, 0);
					iTween.ScaleBy(goSupportNot, new Vector3(1.1f, 1.1f, 1.1f), 0.3f);
					// Grows the popup briefly, then shrinks it to almost nothing before it is
					// destroyed at 0.5 s; PopUp is cleared at once so store taps work again.
					iTween.ScaleBy(goSupportNot, iTween.Hash("amount", new Vector3(0.001f, 0.001f, 0.001f), "time", 0.2f, "delay", 0.3f));
					Destroy(goSupportNot, 0.5f);
					PopUp = null;
				}
			} else {
				if (hitInformation && hitInformation.transform.gameObject.name == "btnHomeStore") {
					SoundEffect.Instance.PlaySound(SoundEffect.Click, 0);
					GameObject goHome = GameObject.Find ("btnHomeStore");
					// The squash and the restore both start from the button's current scale, so
					// the bounce keeps whatever scale it had before the tap.
					float ox = goHome.transform.localScale.x;
					float oy = goHome.transform.localScale.y;
					iTween.ScaleTo(goHome, iTween.Hash("scale", new Vector3(ox * 1.1f, oy * 0.9f, 1f), "time", 0.2f, "delay", 0.1f));
					iTween.ScaleTo(goHome, iTween.Hash("scale", new Vector3(ox, oy, 1f), "time", 0.3f, "delay", 0.3f));
					StartCoroutine( GoBack() );
				} else if (hitInformation && hitInformation.transform.gameObject.name == "btnBuyHint") {
					SoundEffect.Instance.PlaySound(SoundEffect.Click, 0);
					GameObject goBuy = GameObject.Find ("btnBuyHint");
					
					// Each buy button squashes to an absolute (1.1, 0.9, 1) and then settles at
					// the scale in the next call, whatever scale it started from.
					iTween.ScaleTo(goBuy, iTween.Hash("scale", new Vector3(1.1f, 0.9f, 1f), "time", 0.2f, "delay", 0.1f));
					iTween.ScaleTo(goBuy, iTween.Hash("scale", new Vector3(1f, 1f, 1.2f), "time", 0.3f, "delay", 0.3f));
					BuyHint();
				} else if (hitInformation && hitInformation.transform.gameObject.name == "btnBuyBomb") {
					SoundEffect.Instance.PlaySound(SoundEffect.Click, 0);
					GameObject goBuy = GameObject.Find ("btnBuyBomb");
					
					iTween.ScaleTo(goBuy, iTween.Hash("scale", new Vector3(1.1f, 0.9f, 1f), "time", 0.2f, "delay", 0.1f));
					iTween.ScaleTo(goBuy, iTween.Hash("scale", new Vector3(1f, 1f, 1.2f), "time", 0.3f, "delay", 0.3f));
					BuyBomb();
				} else if (hitInformation && hitInformation.transform.gameObject.name == "btnBuyRefresh") {
					SoundEffect.Instance.PlaySound(SoundEffect.Click, 0);
					GameObject goBuy = GameObject.Find ("btnBuyRefresh");
					
					iTween.ScaleTo(goBuy, iTween.Hash("scale", new Vector3(1.1f, 0.9f, 1f), "time", 0.2f, "delay", 0.1f));
					iTween.ScaleTo(goBuy, iTween.Hash("scale", new Vector3(1f, 1f, 1f), "time", 0.3f, "delay", 0.3f));
					BuyRefresh();
				} else if (hitInformation && hitInformation.transform.gameObject.name == "btnBuyTime") {
					SoundEffect.Instance.PlaySound(SoundEffect.Click, 0);
					GameObject goBuy = GameObject.Find ("btnBuyTime");
					
					iTween.ScaleTo(goBuy, iTween.Hash("scale", new Vector3(1.1f, 0.9f, 1f), "time", 0.2f, "delay", 0.1f));
					iTween.ScaleTo(goBuy, iTween.Hash("scale", new Vector3(1f, 1f, 1.2f), "time", 0.3f, "delay", 0.3f));
					BuyAddTime();
				}  else if (hitInformation && hitInformation.transform.gameObject.name == "storeBar") {
					ShowNoSupport();
				} else if (hitInformation && hitInformation.transform.gameObject.name == "BuyCoinText") {
					SoundEffect.Instance.PlaySound(SoundEffect.Click, 0);
					GameObject goBuyCoinText = GameObject.Find ("BuyCoinText");
					
					// Multiplied by 0.01, so this text bounces to (0.011, 0.009, 0.01) and ends at
					// (0.01, 0.01, 0.012).
					iTween.ScaleTo(goBuyCoinText, iTween.Hash("scale",new Vector3(1.1f, 0.9f, 1f) * 0.01f, "time", 0.2f, "delay", 0.1f));
					iTween.ScaleTo(goBuyCoinText, iTween.Hash("scale",new Vector3(1f, 1f, 1.2f) * 0.01f, "time", 0.3f, "delay", 0.3f));
					StartCoroutine( GoBuyCoinPanel() );
				} else if (hitInformation && hitInformation.transform.gameObject.name == "btnCloseBuyCoin") {
					SoundEffect.Instance.PlaySound(SoundEffect.Click, 0);
					GameObject goCloseBuyCoin = GameObject.Find ("btnCloseBuyCoin");
					
					iTween.ScaleTo(goCloseBuyCoin, iTween.Hash("scale",new Vector3(1.1f, 0.9f, 1f) * 1.5f, "time", 0.2f, "delay", 0.1f));
					iTween.ScaleTo(goCloseBuyCoin, iTween.Hash("scale",new Vector3(1f, 1f, 1.2f) * 1.5f, "time", 0.3f, "delay", 0.3f));
					// When the store opened straight onto coins, closing that panel leaves the
					// store and resets the flag; otherwise it slides back to the item panel.
					if (GoCoinPanel == true) {
						GoCoinPanel = false;
						StartCoroutine( GoBack() );
					} else {
						StartCoroutine( BackFromBuyCoin() );
					}
				} else if (hitInformation && hitInformation.transform.gameObject.name == "buy20") {
					SoundEffect.Instance.PlaySound(SoundEffect.Click, 0);
					GameObject goBuy = GameObject.Find ("buy20");
					
					iTween.ScaleTo(goBuy, iTween.Hash("scale",new Vector3(1.1f, 0.9f, 1f), "time", 0.2f, "delay", 0.1f));
					iTween.ScaleTo(goBuy, iTween.Hash("scale",new Vector3(1f, 1f, 1.2f), "time", 0.3f, "delay", 0.3f));
					// The number passed to DoBuy is the price key, and DoBuy maps it to a coin
					// amount.
					StartCoroutine( DoBuy(20) );
				} else if (hitInformation && hitInformation.transform.gameObject.name == "buy15") {
					SoundEffect.Instance.PlaySound(SoundEffect.Click, 0);
					GameObject goBuy = GameObject.Find ("buy15");
					
					iTween.ScaleTo(goBuy, iTween.Hash("scale",new Vector3(1.1f, 0.9f, 1f), "time", 0.2f, "delay", 0.1f));
					iTween.ScaleTo(goBuy, iTween.Hash("scale",new Vector3(1f, 1f, 1.2f), "time", 0.3f, "delay", 0.3f));
					StartCoroutine( DoBuy(15) );
				} else if (hitInformation && hitInformation.transform.gameObject.name == "buy6") {
					SoundEffect.Instance.PlaySound(SoundEffect.Click, 0);
					GameObject goBuy = GameObject.Find ("buy6");
					
					iTween.ScaleTo(goBuy, iTween.Hash("scale",new Vector3(1.1f, 0.9f, 1f), "time", 0.2f, "delay", 0.1f));
					iTween.ScaleTo(goBuy, iTween.Hash("scale",new Vector3(1f, 1f, 1.2f), "time", 0.3f, "delay", 0.3f));
					StartCoroutine( DoBuy(6) );
				} else if (hitInformation && hitInformation.transform.gameObject.name == "buy3") {
					SoundEffect.Instance.PlaySound(SoundEffect.Click, 0);
					GameObject goBuy = GameObject.Find ("buy3");
					
					iTween.ScaleTo(goBuy, iTween.Hash("scale",new Vector3(1.1f, 0.9f, 1f), "time", 0.2f, "delay", 0.1f));
					iTween.ScaleTo(goBuy, iTween.Hash("scale",new Vector3(1f, 1f, 1.2f), "time", 0.3f, "delay", 0.3f));
					StartCoroutine( DoBuy(3) );
				}
			}
		}
		// Recorded on every frame, so a tap counts again only after all fingers have lifted.
		lastTouchCount = Input.touchCount;
	}

	public IEnumerator GoBack() {
		// The delay lets the button animation play before the store is torn down.
		yield return new WaitForSeconds(0.8f);
		if (Valid == false) {
			yield break;
		}

		Valid = false;
		// Which screen opened the store is decided by which object exists: a ToolBar, then a "bg"
		// object with MainMenu, then a "GameScene" object.
		GameObject goToolbar = GameObject.Find ("ToolBar");
		if (goToolbar != null) {
			ToolBar tb = goToolbar.GetComponent<ToolBar>();
			// Only hint, bomb and refresh are passed as deltas; the add-time label is instead read
			// again from Config below.
			tb.BombNumber += nBombBought;
			tb.HintNumber += nHintBought;
			tb.RefreshNumber += nRefreshBought;

			Playground.Instance.IsShowingStorePage = false;
			Playground.Instance.Mask.enabled = false;

			GameObject addTimeLabelGo = GameObject.Find("AddTimeLabel");
			if (addTimeLabelGo != null) {
				UILabel addTimeLabel = addTimeLabelGo.GetComponent<UILabel>();
				if (addTimeLabel != null) {
					addTimeLabel.text = Config.SharedConfig.MyAddTime.ToString();
				}
			}
		} else {
			GameObject goBack = GameObject.Find("bg");
			if (goBack != null) {
				MainMenu mainMenu = goBack.GetComponent<MainMenu>();
				if (mainMenu != null) {
					mainMenu.currentPage = MainMenu.Page.Main;
					mainMenu.BackToHome();
				}
			} else {
				// Shows the game pools and the background tiles again, then replays the action
				// that was pending when the store opened, chosen by lastButton: 1 to 4 press the
				// matching booster button and 5 opens the no-moves-or-time popup.
				GameObject goGameScene = GameObject.Find("GameScene");
				GameVanilla.Game.Scenes.GameScene gs = goGameScene.GetComponent<GameVanilla.Game.Scenes.GameScene>();
				gs.gamePools.gameObject.SetActive(true);
				goGameScene.GetComponent<GameVanilla.Game.Scenes.GameScene>().backgroundTiles.SetActive(true);

				if (GameVanilla.Game.Scenes.GameScene.lastButton == 1)
				{
					goGameScene.GetComponent<GameVanilla.Game.Scenes.GameScene>().OnBooster1ButtonPressed();
				}
				if (GameVanilla.Game.Scenes.GameScene.lastButton == 2)
				{
					goGameScene.GetComponent<GameVanilla.Game.Scenes.GameScene>().OnBooster2ButtonPressed();
				}
				if (GameVanilla.Game.Scenes.GameScene.lastButton == 3)
				{
					goGameScene.GetComponent<GameVanilla.Game.Scenes.GameScene>().OnBooster3ButtonPressed();
				}
				if (GameVanilla.Game.Scenes.GameScene.lastButton == 4)
				{
					goGameScene.GetComponent<GameVanilla.Game.Scenes.GameScene>().OnBooster4ButtonPressed();
				}
				if (GameVanilla.Game.Scenes.GameScene.lastButton == 5) {
					goGameScene.GetComponent<GameVanilla.Game.Scenes.GameScene>().OpenNoMovesOrTimePopup();
				}
			}
		}
		// Destroys the store's camera, back panel and UI root, which also removes this component
		// and any popup parented under StoreBack.
		Destroy(GameObject.Find ("StorePageCamera"), 0.1f);
		Destroy(GameObject.Find ("StoreBack"), 0.1f);
		Destroy(GameObject.Find("StoreUIRoot"), 0.1f);
	}

	public void BuyHint() {
		// Each item has a fixed coin price: hint 10, bomb 30, refresh 30, add-time 90. With 25
		// coins, a hint leaves 15, and a bomb then shows the not-enough dialog.
		if (Config.SharedConfig.MyCoin < 10) {
			ShowCoinNotEnough();
			return;
		}

		Config.SharedConfig.MyCoin -= 10;
		Config.SharedConfig.MyHint ++;
		nHintBought ++;
		// Both coin labels are kept in step with the single MyCoin value.
		CoinLabel.text = Config.SharedConfig.MyCoin.ToString();
		CoinLabel1.text = Config.SharedConfig.MyCoin.ToString();
		HintLabel.text = Config.SharedConfig.MyHint.ToString ();
	}

	public void BuyBomb() {
		if (Config.SharedConfig.MyCoin < 30) {
			ShowCoinNotEnough();
			return;
		}

		Config.SharedConfig.MyCoin -= 30;
		Config.SharedConfig.MyBomb ++;
		nBombBought ++;
		CoinLabel.text = Config.SharedConfig.MyCoin.ToString();
		CoinLabel1.text = Config.SharedConfig.MyCoin.ToString();
		BombLabel.text = Config.SharedConfig.MyBomb.ToString ();
	}
	
	public void BuyRefresh() {
		if (Config.SharedConfig.MyCoin < 30) {
			ShowCoinNotEnough();
			return;
		}

		Config.SharedConfig.MyCoin -= 30;
		Config.SharedConfig.MyRefresh ++;
		nRefreshBought ++;
		CoinLabel.text = Config.SharedConfig.MyCoin.ToString();
		CoinLabel1.text = Config.SharedConfig.MyCoin.ToString();
		RefreshLabel.text = Config.SharedConfig.MyRefresh.ToString ();
	}

	/// <summary>
	/// Add-time purchases keep no per-visit counter.
	/// </summary>
	public void BuyAddTime() {
		if (Config.SharedConfig.MyCoin < 90) {
			ShowCoinNotEnough();
			return;
		}
		
		Config.SharedConfig.MyCoin -= 90;
		Config.SharedConfig.MyAddTime ++;
		CoinLabel.text = Config.SharedConfig.MyCoin.ToString();
		CoinLabel1.text = Config.SharedConfig.MyCoin.ToString();
		TimeLabel.text = Config.SharedConfig.MyAddTime.ToString ();
	}

	public void ShowCoinNotEnough() {
		// When in-app purchase is supported, dismissing the dialog opens the coin panel; otherwise
		// the dialog only informs and its callback does nothing.
		if (Config.SharedConfig.SupportIAP) {
			MobileNativePopups.OpenAlertDialog("金币不足", "您的金币不足，你可以去金币商店去购买金币。", "好的",
			                                   () => {
				StartCoroutine(GoBuyCoinPanel());
				return;
			});
		} else {
			MobileNativePopups.OpenAlertDialog("金币不足", "您的金币不足，请赚取更多金币后再来购买道具！游戏通关、消除草坪或者连击消除都可以获得金币哦...", "好的",
			                                   () => {
				return;
			});
		}
	}

	public IEnumerator ClosePopUp() {
		// Waits for the OK-button bounce to play, then clears PopUp so store buttons respond
		// again, and hides the mask.
		yield return new WaitForSeconds(0.5f);

		Destroy(goCoinNot, 0.01f);
		PopUp = null;
		Mask.enabled = false;
	}

	public void ShowNoSupport() {
		// The prefab is parented under StoreBack so GoBack's cleanup removes it too. The name
		// "SupportNot" is what Update matches on, and setting PopUp sends the next taps to the
		// popup branch.
		goSupportNot = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("Prefabs/FunctionNot"));
		goSupportNot.transform.parent = GameObject.Find ("StoreBack").transform;
		goSupportNot.name = "SupportNot";
		PopUp = goSupportNot.AddComponent<PopUpWindow>();
	}

	public IEnumerator GoBuyCoinPanel() {
		// Without in-app purchase the panel never moves; a dialog in Chinese or English, chosen by
		// IsChinese, explains why.
		if (Config.SharedConfig.SupportIAP == false) {
			if (Config.SharedConfig.IsChinese == true) {
				MobileNativePopups.OpenAlertDialog("暂不支持", "暂不支持购买金币！游戏通关、消除草坪或者连击消除都可以获得金币哦...", "好的",
				                                   () => {
					return;
				});
			} else {
				MobileNativePopups.OpenAlertDialog("Not available now.", "Buying coins is not supported in your region now", "OK",
				                                   () => {
					return;
				});
			}


			yield break;
		}
		yield return new WaitForSeconds(0.5f);
		// Slides the item panel off to x = -12 while the coin panel moves to the origin;
		// BackFromBuyCoin does the reverse and parks the coin panel at x = 12.
		iTween.MoveTo(BuyPropPanel, new Vector3(-12f, 0f, 0f), 0.5f);
		iTween.MoveTo(BuyCoinPanel, new Vector3(0f, 0f, 0f), 0.5f);
	}

	public IEnumerator BackFromBuyCoin() {
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(BuyPropPanel, new Vector3(0f, 0f, 0f), 0.5f);
		iTween.MoveTo(BuyCoinPanel, new Vector3(12f, 0f, 0f), 0.5f);
	}

	public IEnumerator DoBuy(int price) {
		yield return new WaitForSeconds(0.2f);
#region 调用SDK购买代码段
		Debug.Log("购买金币" + price + "元");

		// Maps each price key to a coin amount, for example 6 gives 199. Any other value leaves
		// coin2add as it was.
		if (price == 3) {
			coin2add = 96;
		} else if (price == 6) {
			coin2add = 199;
		} else if (price == 15) {
			coin2add = 599;
		} else if (price == 20) {
			coin2add = 999;
		}

		if (price != 0)
		{
			// Gets Unity's current Android activity and calls its Java method doPay with the
			// price; the coins are only credited when CoinsBought runs.
			using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			{
				using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
				{
					jo.Call("doPay", price);
				}
			}
		}
#endregion 调用SDK购买代码段
	}

	public void CoinsBought() {
		// Credits whatever DoBuy stored last, then shows a confirmation that includes the amount.
		Config.SharedConfig.MyCoin += coin2add;
		CoinLabel.text = Config.SharedConfig.MyCoin.ToString();
		CoinLabel1.text = Config.SharedConfig.MyCoin.ToString();
				
		MobileNativePopups.OpenAlertDialog("购买金币成功", coin2add + "金币已经放入您的账户，可以购买道具啦!", "好的",
		                                   () => {
			return;
		});
	}
}
