using UnityEngine;
using Xunit;

// The engine stand-in's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class LevelMangerTests
{
    [Fact]
    public void LevelCompletedMarksTheLevelAndUnlocksTheNext()
    {
        new GameObject("LevelManger").AddComponent<LevelManger>();
        PlayerPrefs.SetInt("CurrentLevel", 4);

        LevelManger.ins.LevelCompleted(2);

        Assert.Equal(2, PlayerPrefs.GetInt("Level4Stars"));
        Assert.Equal(1, PlayerPrefs.GetInt("Level5Unlocked"));
    }
}
