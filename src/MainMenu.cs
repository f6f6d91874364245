using UnityEngine;
/// <summary>
/// The main menu, on its bg object.
/// </summary>
public class MainMenu : MonoBehaviour {
	public enum Page { Main, Store }
	public Page currentPage = Page.Main;
	public SpriteRenderer Mask;

	public void BackToHome() {
		Mask.enabled = false;
	}
}
