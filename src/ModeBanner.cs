/*
 * Shows a mode's score and stars, or a lock with a greyed backdrop; set the fields, then call
 * UpdateMode.
 */
using UnityEngine;

public class ModeBanner : MonoBehaviour
{
   public int Mode = 1;
   public int Score = 0;
   public int Star = 0;
   public bool Locked = false;
   public UILabel ScoreLabel;
   public UILabel StarLabel;
   public SpriteRenderer LockSprite;
   public SpriteRenderer BackSprite;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Call after changing Score, Star or Locked, since the empty Update never refreshes the
    /// visuals.
    /// </summary>
    public void UpdateMode()
    {
        ScoreLabel.text = Score.ToString();
        StarLabel.text = Star.ToString();
        LockSprite.enabled = Locked;
        ScoreLabel.enabled = !Locked;
        StarLabel.enabled = !Locked;
        // Grey at half brightness dims a locked banner, and white leaves the sprite untinted.
        BackSprite.color = Locked ? new Color(0.5f, 0.5f, 0.5f) : new Color(1f, 1f, 1f);
    }
}
