using UnityEngine;
/// <summary>
/// The game's sound player; the scene holds it, with its clips.
/// </summary>
public class SoundEffect : MonoBehaviour {
	public const int Click = 0;
	public static SoundEffect Instance;
	public AudioClip[] Sounds;
	private AudioSource source;

	void Awake () {
		Instance = this;
		source = gameObject.AddComponent<AudioSource>();
	}

	public void PlaySound(int sound, float delay) {
		source.clip = Sounds[sound];
		source.PlayDelayed(delay);
	}
}
