using UnityEngine;
/// <summary>
/// The Playground scene's controller.
/// </summary>
public class Playground : MonoBehaviour {
	public static Playground Instance;
	public bool IsShowingStorePage = false;
	public SpriteRenderer Mask;

	void Awake () {
		Instance = this;
	}
}
