// Stand-in for the match-3 kit's game scene, which the store can be opened from: each method leaves a trace to read.
using UnityEngine;

namespace GameVanilla.Game.Scenes {
	public class GameScene : MonoBehaviour {
		public static int lastButton;
		public Transform gamePools;
		public GameObject backgroundTiles;
		public int pressedBooster;
		public bool isNoMovesOrTimePopupOpen;

		public void OnBooster1ButtonPressed() {
			pressedBooster = 1;
		}

		public void OnBooster2ButtonPressed() {
			pressedBooster = 2;
		}

		public void OnBooster3ButtonPressed() {
			pressedBooster = 3;
		}

		public void OnBooster4ButtonPressed() {
			pressedBooster = 4;
		}

		public void OpenNoMovesOrTimePopup() {
			isNoMovesOrTimePopupOpen = true;
		}
	}
}
