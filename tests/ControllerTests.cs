/*
 * Drives level scenes through Play's commands and checks the Controller's texts, windows, counters
 * and the PlayerPrefs keys it writes. Play.Level banks 300 points before each load, so the totals
 * 570 and 307 include that base. The countdown only runs after "ok", and "wait" advances it.
 */
using UnityEngine;
using Xunit;

public class ControllerTests
{
    [Fact]
    public void LevelStartPlacesThePlayerAndSetsTargetMissionAndTasks()
    {
        Controller c = Play.Level(3).controller;
        Assert.Equal(30, c.player.position.x);
        Assert.Equal("/ 100", c.Total_Target.text);
        Assert.Equal("Kill 2 Humans and score 100 points", c.Mission.text);
        // Before "ok", the start task and task window are shown and Cfpp is hidden.
        Assert.True(c.StartTask.activeSelf && c.TaskWin.activeSelf && !c.Cfpp.activeSelf);
        Assert.Equal("Humans: 0 /", c.tasks[0].text);
        Assert.True(c.tasks[0].gameObject.activeSelf && c.tasks[3].gameObject.activeSelf);
        Assert.False(c.tasks[1].gameObject.activeSelf);

        // Level 21 has a mission with no task window.
        c = Play.Level(21).controller;
        Assert.Equal("Kill few humans and score 200 points", c.Mission.text);
        Assert.False(c.TaskWin.activeSelf);
    }

    [Fact]
    public void OkAsksForAnAdAndStartsTheCountdownThatPauseFreezes()
    {
        Controller c = Play.Level(1).controller;
        Play.Wait(2);
        // Waiting before "ok" leaves the timer blank, so the countdown has not started.
        Assert.Equal("", c.Time_Count.text);

        Assert.Equal("AdMob interstitial YOUR_ADMOB_INTERSTITIAL_UNIT_ID", Play.Shown(() => Play.Do("ok")));
        Assert.True(c.Cfpp.activeSelf);
        Assert.False(c.StartTask.activeSelf);
        Assert.Equal("03:00", c.Time_Count.text);
        Play.Wait(2.5f);
        // 180 − 2.5 = 177.5 seconds shows as 02:57, so the fraction is dropped.
        Assert.Equal("02:57", c.Time_Count.text);

        Play.Do("pause");
        Assert.True(c.PauseWin.activeSelf);
        Assert.False(c.Cfpp.activeSelf);
        Play.Wait(5);
        // While paused, five seconds pass without the clock moving. After resume, one more second
        // gives 176.5, shown as 02:56.
        Assert.Equal("02:57", c.Time_Count.text);
        Play.Do("resume");
        Assert.False(c.PauseWin.activeSelf);
        Assert.True(c.Cfpp.activeSelf);
        Play.Wait(1);
        Assert.Equal("02:56", c.Time_Count.text);
    }

    [Fact]
    public void ConvertToHHMMSSAddsHoursOnlyPastAnHour()
    {
        Controller c = Play.Level(1).controller;
        // 75.4 becomes 1 minute 15 seconds with the fraction dropped. 3725 = 3600 + 120 + 5 adds
        // an hours field.
        Assert.Equal("01:15", c.convertToHHMMSS(75.4f));
        Assert.Equal("01:02:05", c.convertToHHMMSS(3725));
    }

    [Fact]
    public void APropScoresOncePopsUpAndIsKnockedAwayThenRemoved()
    {
        LevelScene scene = Play.Level(1);
        Controller c = scene.controller;
        Play.Do("ok");
        Play.Do("hit", "tree");
        GameObject tree = scene.props[0];
        Assert.Equal(7, c.Level_Score);
        Assert.Equal(" +7", c.trigShow.text);
        Assert.True(c.showText.activeSelf);
        // The tree adds 7 and is pushed along z at 13.
        Assert.Equal(13, tree.GetComponent<Rigidbody>().velocity.z);
        // A second collision with the same tree leaves the score at 7, so a prop scores only once.
        c.gameObject.SendMessage("OnControllerColliderHit", new ControllerColliderHit(tree));
        Assert.Equal(7, c.Level_Score);

        // The popup is gone by 1.2 seconds, and the tree is removed between 1.2 and 1.6 seconds
        // after the hit.
        Play.Wait(1.2f);
        Assert.False(c.showText.activeSelf);
        Assert.True(Engine.InScene(tree));
        Play.Wait(0.4f);
        Assert.False(Engine.InScene(tree));

        Play.Do("hit", "hydrant");
        // The hydrant adds 2 and is removed at once, left kinematic.
        Assert.Equal(9, c.Level_Score);
        Assert.False(Engine.InScene(scene.props[1]));
        Assert.True(scene.props[1].GetComponent<Rigidbody>().isKinematic);

        Play.Do("hit", "Enemy1");
        // Enemy1 adds 10 and counts as one car.
        Assert.Equal(19, c.Level_Score);
        Assert.Equal(1, c.carCount);
    }

    [Fact]
    public void AWinNeedsTheScoreAndEveryGoalAndBanksTheBonus()
    {
        Controller c = Play.Level(9).controller;
        Play.Do("ok");
        for (int i = 0; i < 9; i++)
        {
            Play.Do("hit", "train");
        }
        Assert.Equal("120", c.Level_Target.text);
        Play.Do("kill", "mechRobotCount");
        Assert.Equal("Robots: 1 /", c.tasks[0].text);
        Play.Do("kill", "mechRobotCount");
        Assert.Equal("Completed", c.tasks[0].text);
        Assert.False(c.tasks[3].gameObject.activeSelf);
        // The score and the robot goal are met, but with humans still missing no success window
        // appears.
        Play.Wait(3);
        Assert.False(c.SuccessWind1.activeSelf);

        // The third human completes the last goal. Input is disabled at once, and the success
        // window follows about two seconds later.
        Play.Do("kill", "humanCount");
        Play.Do("kill", "humanCount");
        Play.Do("kill", "humanCount");
        Assert.False(c.GetComponent<PlayerInputControllerC>().enabled);
        Play.Wait(2.1f);
        Assert.True(c.SuccessWind1.activeSelf);
        // 570 is the 300 banked by Play.Level plus what this level added.
        Assert.Equal(570, PlayerPrefs.GetInt("TotalScore"));
        Assert.Equal("570", c.txt_totalscore.text);
        string time = c.Time_Count.text;
        Play.Wait(2);
        // The clock stops after a win.
        Assert.Equal(time, c.Time_Count.text);

        // Level 22's mission asks for 2 KungFu robots and 2 cars.
        c = Play.Level(22).controller;
        Play.Do("ok");
        for (int i = 0; i < 13; i++)
        {
            Play.Do("hit", "train");
        }
        foreach (string counter in new[] { "fRoboCount", "fRoboCount", "carCount", "carCount" })
        {
            Play.Do("kill", counter);
        }
        Play.Wait(2.1f);
        Assert.True(c.SuccessWind1.activeSelf);
    }

    [Fact]
    public void TimingOutBanksTheScoreAloneAndShowsTheFailWindow()
    {
        Controller c = Play.Level(2).controller;
        Play.Do("ok");
        Play.Do("hit", "tree");
        // 182.7 seconds runs past the 180-second countdown.
        Play.Wait(182.7f);
        Assert.True(c.FailWind.activeSelf);
        Assert.False(c.SuccessWind1.activeSelf);
        Assert.Equal("7", c.txt_failLevelScore.text);
        // 307 is 300 plus the tree's 7, with nothing else banked on a fail.
        Assert.Equal(307, PlayerPrefs.GetInt("TotalScore"));
        Assert.Equal("Death", c.GetComponent<Animator>().state);
        Assert.False(c.GetComponent<CharacterMotorC>().enabled);
        // Failing plays Death, disables the motor and freezes time.
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void RestartShowsAnAdAndStartsScoreAndCountersAgain()
    {
        Controller c = Play.Level(3).controller;
        Play.Do("ok");
        Play.Do("hit", "tree");
        Play.Do("kill", "humanCount");

        // Restart shows an ad and builds a new Controller with its score and counters reset.
        Assert.Equal("Unity Ads video", Play.Shown(() => Play.Do("restart")));
        Controller again = LevelScene.Current.controller;
        Assert.NotSame(c, again);
        Assert.Equal(0, again.Level_Score);
        Assert.Equal(0, again.humanCount);
        Assert.True(again.StartTask.activeSelf);
    }

    [Fact]
    public void HomeNextLevelAndRateLeaveForTheirPlaces()
    {
        Play.Level(1);
        Play.Do("home");
        Assert.Equal("MainMenu", Application.loadedLevelName);

        Play.Level(4);
        // Reset to 0 so the test shows that "next" sets the unlock.
        PlayerPrefs.SetInt("Level5Unlocked", 0);
        Assert.Equal("Unity Ads video", Play.Shown(() => Play.Do("next")));
        Assert.Equal("LevelSelection", Application.loadedLevelName);
        // Next from level 4 stores 3 stars, unlocks level 5 and loads LevelSelection.
        Assert.Equal(3, PlayerPrefs.GetInt("Level4Stars"));
        Assert.Equal(1, PlayerPrefs.GetInt("Level5Unlocked"));

        Play.Level(1);
        Assert.Equal("Opening market://details?id=com.evrebex.dino.robot.battle", Play.Shown(() => Play.Do("rate")));
    }

    [Fact]
    public void LevelCompletedKeepsTheBestStars()
    {
        Play.Level(7);
        LevelManger.ins.LevelCompleted(3);
        // A later 1-star completion does not lower the stored 3.
        LevelManger.ins.LevelCompleted(1);
        Assert.Equal(3, PlayerPrefs.GetInt("Level7Stars"));
        Assert.Equal(1, PlayerPrefs.GetInt("Level8Unlocked"));
    }
}
