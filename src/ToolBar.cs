using UnityEngine;
/// <summary>
/// The Playground's toolbar and the props it holds.
/// </summary>
public class ToolBar : MonoBehaviour {
	public int BombNumber = 0;
	public int HintNumber = 0;
	public int RefreshNumber = 0;
}
