using UnityEngine;
/// <summary>
/// A popup window with its OK button.
/// </summary>
public class PopUpWindow : MonoBehaviour {
	public GameObject OkButton;
}
