using UnityEngine;

/// <summary>
/// Records level progress in PlayerPrefs for the level selection: "LevelNStars" holds the best stars
/// of completed level N, and "LevelNUnlocked" is 1 once level N may be played.
/// </summary>
public class LevelManger : MonoBehaviour
{
    public static LevelManger ins;

    void Awake()
    {
        ins = this;
    }

    /// <summary>
    /// Marks the level in "CurrentLevel" completed with the given stars, keeping the best, and
    /// unlocks the next level.
    /// </summary>
    public void LevelCompleted(int stars)
    {
        int level = PlayerPrefs.GetInt("CurrentLevel");
        if (stars > PlayerPrefs.GetInt("Level" + level + "Stars"))
        {
            PlayerPrefs.SetInt("Level" + level + "Stars", stars);
        }
        PlayerPrefs.SetInt("Level" + (level + 1) + "Unlocked", 1);
    }
}
