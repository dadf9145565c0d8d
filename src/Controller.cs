/*
 * Runs one level: it reads the level number saved in PlayerPrefs, sets up that level, counts the
 * player's points and kills, and ends the level with a success or fail screen. Start places the
 * player and loads the target score and time limit, then writes the mission text and the task
 * labels. Each frame, Update clamps and shows the level score, updates each task label and starts
 * Wait_Success once every goal for the level is met. If the time limit runs out first, it starts
 * Wait_Fail instead. Points come from OnControllerColliderHit, which scores tagged props the
 * character controller runs into, plays a clip and an effect, and removes the prop through Hit or
 * HitNF. The countdown waits for Ok and is used up inside convertToHHMMSS, and successLatch lets
 * only one success or time-out start.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Unity calls OnControllerColliderHit only when a CharacterController on this GameObject moves
/// into something. The result coroutines also look up PlayerInputControllerC, CharacterMotorC and
/// Animator on this same object, so all of these must be attached for the level to end without
/// errors.
/// </summary>
public class Controller : MonoBehaviour
{
    /// <summary>
    /// Pos_Gen is where each hit effect spawns, in front of the player. Pos_LevelUp is where
    /// Wait_Success spawns the level-up effect.
    /// </summary>
    public Transform Pos_Gen, Pos_LevelUp;

    [Header("Audio")]
    public AudioClip treeAudio;
    public AudioClip hydrantAudio;
    public AudioClip mailBoxAudio;
    public AudioClip signBoard;
    public AudioClip explosiveAudio;
    /// <summary>
    /// The streetLight hit plays sound. Sound_Touch is the click used by every button through
    /// PlaySound. Level_Up and Level_Failed are played by Wait_Success and Wait_Fail.
    /// </summary>
    public AudioClip sound, Sound_Touch, Level_Up, Level_Failed;

    [Header("Text")]
    public Text txt_totalscore, txt_failLevelScore, Time_Count, Total_Target;
    /// <summary>
    /// Update writes the live Level_Score into Level_Target every frame. trigShow holds the points
    /// of the last prop hit, shown inside showText. Mission gets the level's sentence in Start.
    /// </summary>
    public Text Level_Target, trigShow, Mission;
    /// <summary>
    /// Six entries are expected, because levels 18 and 19 use all of them. Entries 0 to 2 are task
    /// labels with a live count, and entries 3 to 5 hold the matching required number. When task i
    /// is done, Update hides entry i+3 and sets entry i to "Completed".
    /// </summary>
    public Text[]  tasks;

    [Header("Canvas")]
    public GameObject showText;
    public GameObject SuccessWind1, FailWind, PauseWin, TaskWin, StartTask;
    /// <summary>
    /// Cfpp is shown only while the player is in control. Ok and Resume turn it on; Pause and both
    /// result coroutines turn it off.
    /// </summary>
    public GameObject Cfpp;
    /// <summary>
    /// Indices 0 to 4 are hit effects picked per tag, 5 is the destruction effect spawned on the
    /// removed prop, and 6 is the level-up effect. At least seven entries are needed.
    /// </summary>
    public GameObject[] Particle_Generate;

    [HideInInspector]
    public int humanCount, kRobotCount, carCount, mechRobotCount, fRoboCount, dinoRobot, armyCount;
    /// <summary>
    /// Target score per level, indexed by level number minus one. For example, level 3 reads entry
    /// 2.
    /// </summary>
    public int[] TargetScore2;
    [HideInInspector]
    public int TargetScore, Total_score, Level_Score;
    [HideInInspector]
    public int indexLevel;
    /// <summary>
    /// interval is the seconds left on the clock. It only goes down inside convertToHHMMSS and is
    /// set back to 0 once the time-out fires.
    /// </summary>
    float interval, sec;
    /// <summary>
    /// Time limit in seconds per level, indexed like TargetScore2. It needs an entry for every
    /// level that can be loaded.
    /// </summary>
    public float[] interval2;
    public Transform player;
    /// <summary>
    /// Spawn point per level, indexed by level number minus one. Start moves the player to it.
    /// </summary>
    public GameObject[] positions;
    /// <summary>
    /// Wait_Success and Wait_Fail disable this object's AudioSource so its sound stops on the
    /// result screens.
    /// </summary>
    public GameObject MainPlayers;

    /// <summary>
    /// Stays false until Ok is pressed. While false, the time display in Update does not run.
    /// </summary>
    bool countdownStarted;
    /// <summary>
    /// 0 until a success coroutine starts, then 1. Nothing in this class sets it back; only a scene
    /// reload, which recreates the component, clears it.
    /// </summary>
    int successLatch;

    void Start()
    {

        // Time.timeScale is global and survives scene loads. Pause, Wait_Success and Wait_Fail
        // leave it at 0, so a level reached by Restart or NextLevel would start frozen without
        // this reset.
        Time.timeScale = 1;
        // Only the mission panel starts visible. The play HUD (Cfpp) stays hidden until Ok, and
        // the pop-up, result, pause and task windows stay hidden until something opens them.
        StartTask.SetActive(true);
        Cfpp.SetActive(false);
        showText.SetActive(false);
        SuccessWind1.SetActive(false);
        FailWind.SetActive(false);
        PauseWin.SetActive(false);
        TaskWin.SetActive(false);
        interval = interval2[0];
        // Every task label starts hidden. Each level branch below then shows only the pairs it
        // uses, so no text from other levels is shown.
        for (int i = 0; i < tasks.Length; i++)
        {
            tasks[i].gameObject.SetActive(false);
        }
        // GetInt returns 0 when the key is missing. That would make every "indexLevel - 1" below
        // equal -1 and throw IndexOutOfRangeException, so the key must hold 1 or more and fit the
        // length of positions, TargetScore2 and interval2.
        indexLevel = PlayerPrefs.GetInt("CurrentLevel");
        player.position = positions[indexLevel - 1].transform.position;
        TargetScore = TargetScore2[indexLevel - 1];
        // With a target of 90 this shows "/ 90", next to the live score in Level_Target.
        Total_Target.text = "/ " + TargetScore.ToString();
        interval = interval2[indexLevel - 1];
        // Levels 1, 2 and 21 only set Mission and leave TaskWin hidden, because they have no kill
        // goals. Every other branch opens TaskWin and fills label/number pairs that match the
        // goals Update checks for that level.
        if (indexLevel == 1)
        {
            Mission.text = "Be fearless and destroy everything you see.";
        }
        else if (indexLevel == 2)
        {
            Mission.text = "Show them no mercy! Score 90 points";
        }

        else if (indexLevel == 3)
        {
            // Pairs tasks[0] (live human count) with tasks[3] = "2", the same threshold Update
            // uses (humanCount >= 2).
            Mission.text = "Kill 2 Humans and score 100 points";
            TaskWin.SetActive(true);
            tasks[0].text = "Humans: " + humanCount + " /";
            tasks[0].gameObject.SetActive(true);

            tasks[3].text = "2";
            tasks[3].gameObject.SetActive(true);
        }
        else if (indexLevel == 4)
        {
            Mission.text = "Get rid of Civil Robot!";
            TaskWin.SetActive(true);
            // The label reads the counter's value right now. Update rebuilds it every frame, so
            // later kills show up.
            tasks[0].text = "Robot: " + kRobotCount + " /";
            tasks[0].gameObject.SetActive(true);

            tasks[3].text = "1";
            tasks[3].gameObject.SetActive(true);
        }
        else if (indexLevel == 5)
        {
            TaskWin.SetActive(true);
            Mission.text = "Take revenge from 2 robots. Get 120 points";
            tasks[0].text = "Robot: " + kRobotCount + " /";
            tasks[0].gameObject.SetActive(true);

            tasks[3].text = "2";
            tasks[3].gameObject.SetActive(true);
        }
        else if (indexLevel == 6)
        {
            Mission.text = "Teach humans a lesson. Kill 5 of them";
            TaskWin.SetActive(true);
            tasks[0].text = "Humans: " + humanCount + " /";

            tasks[0].gameObject.SetActive(true);
            tasks[3].text = "5";
            tasks[3].gameObject.SetActive(true);
        }
        else if (indexLevel == 7)
        {
            Mission.text = "Destroy 2 Special Cars.";
            TaskWin.SetActive(true);
            tasks[0].text = "Cars: " + carCount + " /";
            tasks[0].gameObject.SetActive(true);

            tasks[3].text = "2";
            tasks[3].gameObject.SetActive(true);
        }
        else if (indexLevel == 8)
        {
            Mission.text = "Fight and Shut down the Robot.";
            TaskWin.SetActive(true);
            tasks[0].text = "Robot: " + mechRobotCount + " /";
            tasks[0].gameObject.SetActive(true);

            tasks[3].text = "1";
            tasks[3].gameObject.SetActive(true);
        }
        else if (indexLevel == 9)
        {
            // Level 9 has two goals: the first pair is tasks[0] with tasks[3], and the second is
            // tasks[1] with tasks[4]. Update requires both counts plus the target score.
            Mission.text = "It's you vs. 2 Robots and 3 Humans";
            TaskWin.SetActive(true);
            tasks[0].text = "Robots: " + mechRobotCount + " /";
            tasks[0].gameObject.SetActive(true);

            tasks[3].text = "2";
            tasks[3].gameObject.SetActive(true);
            tasks[1].text = "Humans: " + humanCount + " /";
            tasks[1].gameObject.SetActive(true);
            tasks[4].text = "3";
            tasks[4].gameObject.SetActive(true);
        }
        else if (indexLevel == 10)
        {
            Mission.text = "Take down the KungFu Robot twins ";
            TaskWin.SetActive(true);
            tasks[0].text = "Robot: " + fRoboCount + " /";
            tasks[0].gameObject.SetActive(true);

            tasks[3].text = "2";
            tasks[3].gameObject.SetActive(true);
        }
        else if (indexLevel == 11)
        {
            // Both goals are tracked separately. Update only marks each one "Completed" when its
            // own threshold (2 and 1) is reached.
            Mission.text = "Kill 2 KungFu Robots and Shut down 1 War Robot.";
            TaskWin.SetActive(true);
            tasks[0].text = "KungFu Robo: " + fRoboCount + " /";
            tasks[0].gameObject.SetActive(true);

            tasks[3].text = "2";
            tasks[3].gameObject.SetActive(true);
            tasks[1].text = "War Robot: " + mechRobotCount + " /";
            tasks[1].gameObject.SetActive(true);

            tasks[4].text = "1";
            tasks[4].gameObject.SetActive(true);
        }
        else if (indexLevel == 12)
        {
            Mission.text = "Get rid of your Rival Dino Robot & score 135 Points";
            TaskWin.SetActive(true);


            // From the first frame, Update rewrites this label using dinoRobot, and dinoRobot is
            // the counter the level 12 goal checks.
            tasks[0].text = "Dino Robot: " + kRobotCount + " /";
            tasks[0].gameObject.SetActive(true);


            tasks[3].text = "1";
            tasks[3].gameObject.SetActive(true);
        }
        else if (indexLevel == 13)
        {
            Mission.text = "Kill 1 Machine Gun Robot and 1 of your Rivals.";
            TaskWin.SetActive(true);
            tasks[0].text = "Machine Gun: " + mechRobotCount + " /";
            tasks[0].gameObject.SetActive(true);

            tasks[3].text = "1";
            tasks[3].gameObject.SetActive(true);
            tasks[1].text = "Dino Robot: " + dinoRobot + " /";
            tasks[1].gameObject.SetActive(true);

            tasks[4].text = "1";
            tasks[4].gameObject.SetActive(true);
        }
        else if (indexLevel == 14)
        {
            Mission.text = "Shut Down 1 War Robot & Destroy a Special Car";
            TaskWin.SetActive(true);

            tasks[0].text = "Cars: " + carCount + " /";
            tasks[0].gameObject.SetActive(true);

            tasks[3].text = "1";
            tasks[3].gameObject.SetActive(true);
            tasks[1].text = "War Robot: " + mechRobotCount + " /";
            tasks[1].gameObject.SetActive(true);

            tasks[4].text = "1";
            tasks[4].gameObject.SetActive(true);
        }
        else if (indexLevel == 15)
        {
            Mission.text = "Take down 2 Machine Gun Robots and 2 Civil Robots";
            TaskWin.SetActive(true);
            tasks[0].text = "MachineGun: " + mechRobotCount + " /";
            tasks[0].gameObject.SetActive(true);


            tasks[3].text = "2";
            tasks[3].gameObject.SetActive(true);
            tasks[1].text = "Civil Robot: " + kRobotCount + " /";
            tasks[1].gameObject.SetActive(true);
            tasks[4].text = "2";
            tasks[4].gameObject.SetActive(true);
        }
        else if (indexLevel == 16)
        {
            Mission.text = "Beware! Army is headed your way. Finish them off.";
            TaskWin.SetActive(true);
            tasks[0].text = "Army: " + armyCount + " /";
            tasks[0].gameObject.SetActive(true);

            tasks[3].text = "2";
            tasks[3].gameObject.SetActive(true);
        }
        else if (indexLevel == 17)
        {
            Mission.text = "Shut down 1 of your rivals & kill 4 army men. Score 180 points";
            TaskWin.SetActive(true);
            tasks[0].text = "Dino Robot: " + dinoRobot + " /";
            tasks[0].gameObject.SetActive(true);

            tasks[3].text = "1";
            tasks[3].gameObject.SetActive(true);
            tasks[1].text = "Army: " + armyCount + " /";
            tasks[1].gameObject.SetActive(true);
            tasks[4].text = "4";
            tasks[4].gameObject.SetActive(true);
        }
        else if (indexLevel == 18)
        {
            // The only branch besides level 19 that fills all six entries: three labels with their
            // three required numbers.
            Mission.text = "Big WAR! Kill 2 KungFu Robots, 3 Humans and Destroy 1 special car";
            TaskWin.SetActive(true);
            tasks[0].text = "Car: " + carCount + " /";
            tasks[0].gameObject.SetActive(true);

            tasks[3].text = "1";
            tasks[3].gameObject.SetActive(true);
            tasks[1].text = "KungFu Robo: " + fRoboCount + " /";
            tasks[1].gameObject.SetActive(true);
            tasks[4].text = "2";
            tasks[4].gameObject.SetActive(true);
            tasks[2].text = "Humans: " + humanCount + "/";
            tasks[2].gameObject.SetActive(true);
            tasks[5].text = "3";
            tasks[5].gameObject.SetActive(true);
        }
        else if (indexLevel == 19)
        {
            // Three goals: one Civil Robot in the first pair, two robots counted by mechRobotCount
            // in the second, and three army kills in the third pair (tasks[2] with tasks[5]).
            Mission.text = "Go & Kill 1 Civil Robot, 2 Fighter Robots and 3 Army Men! GO GO GO!!";
            TaskWin.SetActive(true);
            tasks[0].text = "Civil Robot: " + kRobotCount + " /";
            tasks[0].gameObject.SetActive(true);

            tasks[3].text = "1";
            tasks[3].gameObject.SetActive(true);
            tasks[1].text = "Robots: " + mechRobotCount + " /";
            tasks[1].gameObject.SetActive(true);
            tasks[4].text = "2";
            tasks[4].gameObject.SetActive(true);
            tasks[2].text = "Army: " + armyCount + "/";
            tasks[2].gameObject.SetActive(true);
            tasks[5].text = "3";
            tasks[5].gameObject.SetActive(true);
        }
        else if (indexLevel == 20)
        {
            Mission.text = "Big Fight! Advance robot with heavy guns is waiting for you.";
            TaskWin.SetActive(true);
            tasks[0].text = "Robot: " + mechRobotCount + " /";
            tasks[0].gameObject.SetActive(true);

            tasks[3].text = "1";
            tasks[3].gameObject.SetActive(true);
        }
        else if (indexLevel == 21)
        {
            // No task window here. Update treats level 21 like levels 1 and 2 and ends it on score
            // alone.
            Mission.text = "Kill few humans and score 200 points";
        }
        else if (indexLevel == 22)
        {
            Mission.text = "Beat 2 KungFu Robots & Destroy 2 Special Cars";
            TaskWin.SetActive(true);
            tasks[0].text = "Cars: " + carCount + " /";
            tasks[0].gameObject.SetActive(true);

            tasks[3].text = "2";
            tasks[3].gameObject.SetActive(true);
            tasks[1].text = "KungFu Robo: " + fRoboCount + " /";
            tasks[1].gameObject.SetActive(true);
            tasks[4].text = "2";
            tasks[4].gameObject.SetActive(true);
        }
        else if (indexLevel == 23)
        {
            Mission.text = "It's time to beat down 2 Mega robots. ";
            TaskWin.SetActive(true);
            tasks[0].text = "Robot: " + mechRobotCount + " /";
            tasks[0].gameObject.SetActive(true);

            tasks[3].text = "2";
            tasks[3].gameObject.SetActive(true);
        }
        else if (indexLevel == 24)
        {
            Mission.text = "You neeed to destroy 3 Robots and 5 Army men. Targer Score is 220";
            TaskWin.SetActive(true);
            tasks[0].text = "Robots: " + mechRobotCount + " /";
            tasks[0].gameObject.SetActive(true);

            tasks[3].text = "3";
            tasks[3].gameObject.SetActive(true);
            tasks[1].text = "Army: " + armyCount + " /";
            tasks[1].gameObject.SetActive(true);
            tasks[4].text = "5";
            tasks[4].gameObject.SetActive(true);
        }
        else if (indexLevel == 25)
        {
            // A single goal: mechRobotCount must reach 6, the highest count any level asks for.
            Mission.text = "The last stand. Shut down 6 Robots and take your city back";
            TaskWin.SetActive(true);
            tasks[0].text = "Robots: " + mechRobotCount + " /";
            tasks[0].gameObject.SetActive(true);

            tasks[3].text = "6";
            tasks[3].gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// PlayClipAtPoint plays through a temporary audio source placed at the main camera's position.
    /// Camera.main needs a camera tagged MainCamera, or this call throws.
    /// </summary>
    public void PlaySound()
    {
        AudioSource.PlayClipAtPoint(Sound_Touch, Camera.main.transform.position);
    }
    /// <summary>
    /// The string is built from the seconds argument, which is interval before this call's
    /// subtraction. For example, 125.4 gives no hours, 2 minutes and 5.4 seconds (cut down to 5),
    /// so the result is "02:05".
    /// </summary>
    public string convertToHHMMSS(float seconds)
    {
        // Besides formatting, this call is the only place the countdown advances. It runs only
        // while Update sees interval > 0 and countdownStarted set, so the clock stays frozen until
        // Ok() is pressed. Time.deltaTime is scaled, so a timeScale of 0 from Pause() also stops it.
        interval -= Time.deltaTime;
        sec = Mathf.FloorToInt(interval);
        float tempSecs = seconds % 60f;
        float minutes = Mathf.Floor((seconds % 3600f) / 60f);
        float tempHours = Mathf.Floor(seconds / 3600f);
        // With hours at zero the prefix is dropped, so any time under an hour shows as "MM:SS".
        // 3725 seconds would show as "01:02:05".
        string hoursText = tempHours == 0 ? string.Empty : doubleDigitFormat((uint)tempHours) + ":";
        string minutesText = (minutes <= 0f) ? "00" : doubleDigitFormat((uint)minutes);
        return hoursText + minutesText + ":" + ((tempSecs <= 0f) ? "00" : doubleDigitFormat((uint)tempSecs));
    }
    /// <summary>
    /// Pads only single digits. 7 becomes "07" and 12 stays "12"; values of 100 or more are shown
    /// in full.
    /// </summary>
    string doubleDigitFormat(uint value)
    {
        if (value <= 9u)
        {
            return "0" + value.ToString();
        }
        return value.ToString();
    }

    void Update()
    {

        // Reread each frame, so the field always follows what is saved under "TotalScore".
        Total_score = PlayerPrefs.GetInt("TotalScore");
        // The clamp runs before every goal check. For example, with a target of 90 and a score of
        // 88, a car hit (+10) gives 98, which becomes 90 here. The score then sits exactly at the
        // target while any kill goals are still open.
        if (Level_Score > TargetScore)
        {
            Level_Score = TargetScore;
        }
        Level_Target.text = Level_Score.ToString();

        // successLatch is one-shot: once a success coroutine has started, it blocks every later
        // success check and the time-out fail. Levels 1, 2 and 21 set no kill tasks, so they win
        // on score alone here. Every other level is checked in its own block below.
        if (Level_Score >= TargetScore && successLatch == 0)
        {
            if (indexLevel < 3 || indexLevel == 21)
            {
                Level_Score = TargetScore;
                StartCoroutine(Wait_Success());
                successLatch = 1;
            }
        }
        // Each level block has the same shape: show "Completed" and hide the required number for
        // every goal that is met, otherwise refresh the live count. Then start Wait_Success only
        // when the score and all goals are met together. These blocks run before the time-out test
        // below, so goals reached in the same frame the clock runs out still win.
        if (indexLevel == 3)
        {
            if (humanCount >= 2)
            {
                tasks[0].text = "Completed";
                tasks[3].gameObject.SetActive(false);
            }
            else
            {
                tasks[0].text = "Humans: " + humanCount + " /";
            }
            // The score can reach the target before the kills are done. Because of the clamp
            // above, it just waits at the target until humanCount reaches 2.
            if (Level_Score >= TargetScore && humanCount >= 2 && successLatch == 0)
            {
                Level_Score = TargetScore;
                StartCoroutine(Wait_Success());
                successLatch = 1;
            }
        }
        else if (indexLevel == 4)
        {
            if (kRobotCount >= 1)
            {
                tasks[0].text = "Completed";
                tasks[3].gameObject.SetActive(false);
            }
            else
            {
                tasks[0].text = "Robots: " + kRobotCount + " /";
            }

            if (Level_Score >= TargetScore && kRobotCount >= 1 && successLatch == 0)
            {
                Level_Score = TargetScore;
                StartCoroutine(Wait_Success());
                successLatch = 1;
            }
        }
        else if (indexLevel == 5)
        {
            if (kRobotCount >= 2)
            {
                tasks[0].text = "Completed";
                tasks[3].gameObject.SetActive(false);
            }
            else
            {
                tasks[0].text = "Robots: " + kRobotCount + " /";
            }
            if (Level_Score >= TargetScore && kRobotCount >= 2 && successLatch == 0)
            {
                Level_Score = TargetScore;
                StartCoroutine(Wait_Success());
                successLatch = 1;
            }
        }
        else if (indexLevel == 6)
        {
            if (humanCount >= 5)
            {
                tasks[0].text = "Completed";
                tasks[3].gameObject.SetActive(false);
            }
            else
            {
                tasks[0].text = "Humans: " + humanCount + " /";
            }

            if (Level_Score >= TargetScore && humanCount >= 5 && successLatch == 0)
            {
                Level_Score = TargetScore;
                StartCoroutine(Wait_Success());
                successLatch = 1;
            }
        }
        else if (indexLevel == 7)
        {
            if (carCount >= 2)
            {
                tasks[0].text = "Completed";
                tasks[3].gameObject.SetActive(false);
            }
            else
            {
                tasks[0].text = "Cars: " + carCount + " /";
            }
            if (Level_Score >= TargetScore && carCount >= 2 && successLatch == 0)
            {
                Level_Score = TargetScore;
                StartCoroutine(Wait_Success());
                successLatch = 1;
            }
        }
        else if (indexLevel == 8)
        {
            if (mechRobotCount >= 1)
            {
                tasks[0].text = "Completed";
                tasks[3].gameObject.SetActive(false);
            }
            else
            {
                tasks[0].text = "Robot: " + mechRobotCount + " /";
            }
            if (Level_Score >= TargetScore && mechRobotCount >= 1 && successLatch == 0)
            {
                Level_Score = TargetScore;
                StartCoroutine(Wait_Success());
                successLatch = 1;
            }
        }
        else if (indexLevel == 9)
        {
            if (mechRobotCount >= 2)
            {
                tasks[0].text = "Completed";
                tasks[3].gameObject.SetActive(false);
            }
            else
            {
                tasks[0].text = "Robots: " + mechRobotCount + " /";
            }
            if (humanCount >= 3)
            {
                tasks[1].text = "Completed";
                tasks[4].gameObject.SetActive(false);
            }
            else
            {
                tasks[1].text = "Humans: " + humanCount + " /";
            }
            // The score and both goals must all be true in the same frame. Meeting one goal early
            // is kept only because the counters never go down in this class.
            if (Level_Score >= TargetScore && mechRobotCount >= 2 && humanCount >= 3 && successLatch == 0)
            {
                Level_Score = TargetScore;
                StartCoroutine(Wait_Success());
                successLatch = 1;
            }
        }
        else if (indexLevel == 10)
        {
            if (fRoboCount >= 2)
            {
                tasks[0].text = "Completed";
                tasks[3].gameObject.SetActive(false);
            }
            else
            {
                tasks[0].text = "Robot: " + fRoboCount + " /";
            }
            if (Level_Score >= TargetScore && fRoboCount >= 2 && successLatch == 0)
            {
                Level_Score = TargetScore;
                StartCoroutine(Wait_Success());
                successLatch = 1;
            }
        }
        else if (indexLevel == 11)
        {
            if (fRoboCount >= 2)
            {
                tasks[0].text = "Completed";
                tasks[3].gameObject.SetActive(false);
            }
            else
            {
                tasks[0].text = "KungFu Robo: " + fRoboCount + " /";
            }
            if (mechRobotCount >= 1)
            {
                tasks[1].text = "Completed";
                tasks[4].gameObject.SetActive(false);
            }
            else
            {
                tasks[1].text = "War Robot: " + mechRobotCount + " /";
            }

            if (Level_Score >= TargetScore && mechRobotCount >= 1 && fRoboCount >= 2 && successLatch == 0)
            {
                Level_Score = TargetScore;
                StartCoroutine(Wait_Success());
                successLatch = 1;
            }
        }
        else if (indexLevel == 12)
        {
            if (dinoRobot >= 1)
            {
                tasks[0].text = "Completed";
                tasks[3].gameObject.SetActive(false);
            }
            else
            {
                tasks[0].text = "Dino Robot: " + dinoRobot + " /";
            }

            if (Level_Score >= TargetScore && dinoRobot >= 1 && successLatch == 0)
            {
                // Writing TargetScore here makes sure the amount added to the total in
                // Wait_Success is exactly the target.
                Level_Score = TargetScore;
                StartCoroutine(Wait_Success());
                successLatch = 1;
            }
        }
        else if (indexLevel == 13)
        {
            if (mechRobotCount >= 1)
            {
                tasks[0].text = "Completed";
                tasks[3].gameObject.SetActive(false);
            }
            else
            {
                tasks[0].text = "Machine Gun: " + mechRobotCount + " /";
            }

            if (dinoRobot >= 1)
            {
                tasks[1].text = "Completed";
                tasks[4].gameObject.SetActive(false);
            }
            else
            {
                tasks[1].text = "Dino Robot: " + dinoRobot + " /";
            }
            if (Level_Score >= TargetScore && mechRobotCount >= 1 && dinoRobot >= 1 && successLatch == 0)
            {
                Level_Score = TargetScore;
                StartCoroutine(Wait_Success());
                successLatch = 1;
            }
        }
        else if (indexLevel == 14)
        {
            if (carCount >= 1)
            {
                tasks[0].text = "Completed";
                tasks[3].gameObject.SetActive(false);
            }
            else
            {
                tasks[0].text = "Cars: " + carCount + " /";
            }
            if (mechRobotCount >= 1)
            {
                tasks[1].text = "Completed";
                tasks[4].gameObject.SetActive(false);
            }
            else
            {
                tasks[1].text = "War Robot: " + mechRobotCount + " /";
            }
            if (Level_Score >= TargetScore && mechRobotCount >= 1 && carCount >= 1 && successLatch == 0)
            {
                Level_Score = TargetScore;
                StartCoroutine(Wait_Success());
                successLatch = 1;
            }
        }
        else if (indexLevel == 15)
        {
            if (mechRobotCount >= 2)
            {
                tasks[0].text = "Completed";
                tasks[3].gameObject.SetActive(false);
            }
            else
            {
                tasks[0].text = "Machine Gun: " + mechRobotCount + " /";
            }
            if (kRobotCount >= 2)
            {
                tasks[1].text = "Completed";
                tasks[4].gameObject.SetActive(false);
            }
            else
            {
                tasks[1].text = "Civil Robot: " + kRobotCount + " /";
            }
            if (Level_Score >= TargetScore && mechRobotCount >= 2 && kRobotCount >= 2 && successLatch == 0)
            {
                Level_Score = TargetScore;
                StartCoroutine(Wait_Success());
                successLatch = 1;
            }
        }
        else if (indexLevel == 16)
        {
            if (armyCount >= 2)
            {
                tasks[0].text = "Completed";
                tasks[3].gameObject.SetActive(false);
            }
            else
            {
                tasks[0].text = "Army: " + armyCount + " /";
            }
            if (Level_Score >= TargetScore && armyCount >= 2 && successLatch == 0)
            {
                Level_Score = TargetScore;
                StartCoroutine(Wait_Success());
                successLatch = 1;
            }
        }
        else if (indexLevel == 17)
        {
            if (dinoRobot >= 1)
            {
                tasks[0].text = "Completed";
                tasks[3].gameObject.SetActive(false);
            }
            else
            {
                tasks[0].text = "Dino Robot: " + dinoRobot + " /";
            }
            if (armyCount >= 4)
            {
                tasks[1].text = "Completed";
                tasks[4].gameObject.SetActive(false);
            }
            else
            {
                tasks[1].text = "Army: " + armyCount + " /";
            }

            if (Level_Score >= TargetScore && dinoRobot >= 1 && armyCount >= 4 && successLatch == 0)
            {
                Level_Score = TargetScore;
                StartCoroutine(Wait_Success());
                successLatch = 1;
            }
        }
        else if (indexLevel == 18)
        {
            if (carCount >= 1)
            {
                tasks[0].text = "Completed";
                tasks[3].gameObject.SetActive(false);
            }
            else
            {
                tasks[0].text = "Cars: " + carCount + " /";
            }
            if (fRoboCount >= 2)
            {
                tasks[1].text = "Completed";
                tasks[4].gameObject.SetActive(false);
            }
            else
            {
                tasks[1].text = "KungFu Robo: " + fRoboCount + " /";
            }
            if (humanCount >= 3)
            {
                tasks[2].text = "Completed";
                tasks[5].gameObject.SetActive(false);
            }
            else
            {
                tasks[2].text = "Humans: " + humanCount + "/";
            }

            // Needs all three counters at once: 1 car, 2 KungFu robots and 3 humans, plus the
            // target score.
            if (Level_Score >= TargetScore && carCount >= 1 && fRoboCount >= 2 && humanCount >= 3 && successLatch == 0)
            {
                Level_Score = TargetScore;
                StartCoroutine(Wait_Success());
                successLatch = 1;
            }
        }
        else if (indexLevel == 19)
        {
            if (kRobotCount >= 1)
            {
                tasks[0].text = "Completed";
                tasks[3].gameObject.SetActive(false);
            }
            else
            {
                tasks[0].text = "Civil Robot: " + kRobotCount + " /";
            }
            if (mechRobotCount >= 2)
            {
                tasks[1].text = "Completed";
                tasks[4].gameObject.SetActive(false);
            }
            else
            {
                tasks[1].text = "Robot: " + mechRobotCount + " /";
            }
            if (armyCount >= 3)
            {
                tasks[2].text = "Completed";
                tasks[5].gameObject.SetActive(false);
            }
            else
            {
                tasks[2].text = "Army: " + armyCount + "/";
            }

            // The thresholds 1, 2 and 3 here must stay in step with the numbers Start wrote into
            // tasks[3], tasks[4] and tasks[5].
            if (Level_Score >= TargetScore && kRobotCount >= 1 && mechRobotCount >= 2 && armyCount >= 3 && successLatch == 0)
            {
                Level_Score = TargetScore;
                StartCoroutine(Wait_Success());
                successLatch = 1;
            }
        }
        else if (indexLevel == 20)
        {
            if (mechRobotCount >= 1)
            {
                tasks[0].text = "Completed";
                tasks[3].gameObject.SetActive(false);
            }
            else
            {
                tasks[0].text = "Robot: " + mechRobotCount + " /";
            }

            if (Level_Score >= TargetScore && mechRobotCount >= 1 && successLatch == 0)
            {
                Level_Score = TargetScore;
                StartCoroutine(Wait_Success());
                successLatch = 1;
            }
        }
        else if (indexLevel == 22)
        {
            if (carCount >= 2)
            {
                tasks[0].text = "Completed";
                tasks[3].gameObject.SetActive(false);
            }
            else
            {
                tasks[0].text = "Cars: " + carCount + " /";
            }
            if (fRoboCount >= 2)
            {
                tasks[1].text = "Completed";
                tasks[4].gameObject.SetActive(false);
            }
            else
            {
                tasks[1].text = "KungFu Robo: " + fRoboCount + " /";
            }

            if (Level_Score >= TargetScore && fRoboCount >= 2 && carCount >= 2 && successLatch == 0)
            {
                Level_Score = TargetScore;
                StartCoroutine(Wait_Success());
                successLatch = 1;
            }
        }
        else if (indexLevel == 23)
        {
            if (mechRobotCount >= 2)
            {
                tasks[0].text = "Completed";
                tasks[3].gameObject.SetActive(false);
            }
            else
            {
                tasks[0].text = "Robot: " + mechRobotCount + " /";
            }

            if (Level_Score >= TargetScore && mechRobotCount >= 2 && successLatch == 0)
            {
                Level_Score = TargetScore;
                StartCoroutine(Wait_Success());
                successLatch = 1;
            }
        }
        else if (indexLevel == 24)
        {
            if (mechRobotCount >= 3)
            {
                tasks[0].text = "Completed";
                tasks[3].gameObject.SetActive(false);
            }
            else
            {
                tasks[0].text = "Robot: " + mechRobotCount + " /";
            }
            if (armyCount >= 5)
            {
                tasks[1].text = "Completed";
                tasks[4].gameObject.SetActive(false);
            }
            else
            {
                tasks[1].text = "Army: " + armyCount + " /";
            }

            if (Level_Score >= TargetScore && mechRobotCount >= 3 && armyCount >= 5 && successLatch == 0)
            {
                Level_Score = TargetScore;
                StartCoroutine(Wait_Success());
                successLatch = 1;
            }
        }
        else if (indexLevel == 25)
        {
            if (mechRobotCount >= 6)
            {
                tasks[0].text = "Completed";
                tasks[3].gameObject.SetActive(false);
            }
            else
            {
                tasks[0].text = "Robots: " + mechRobotCount + " /";
            }

            // Levels above 25 match none of these blocks, so for them only the time-out path below
            // can end the level.
            if (Level_Score >= TargetScore && mechRobotCount >= 6 && successLatch == 0)
            {
                Level_Score = TargetScore;
                StartCoroutine(Wait_Success());
                successLatch = 1;
            }
        }
        // interval only goes negative inside convertToHHMMSS. Setting it back to 0 keeps this
        // branch from starting Wait_Fail again next frame. It also stops the time display, because
        // the next test requires interval > 0. Once a success has started (successLatch set),
        // running out of time no longer fails the level.
        if (interval < 0f && successLatch == 0)
        {
            StartCoroutine(Wait_Fail());
            interval = 0f;
        }

        // When interval drops to 0 or below, this branch stops running. The last string written
        // (for example "00:00") then stays on screen.
        if (interval > 0 && countdownStarted)
        {
            Time_Count.text = convertToHHMMSS(interval);
        }
    }


    /// <summary>
    /// Each hit starts its own copy. If hits come less than a second apart, the first copy to
    /// finish hides the pop-up, so later hits are shown for a shorter time.
    /// </summary>
    public IEnumerator trigFun()
    {
        showText.SetActive(true);
        yield return new WaitForSeconds(1f);
        showText.SetActive(false);
    }
    /// <summary>
    /// With timeScale at 0, Time.deltaTime is 0, so the countdown stops. Physics and any
    /// WaitForSeconds in the coroutines stop too. Update still runs every frame.
    /// </summary>
    public void Pause()
    {
        PlaySound();
        Time.timeScale = 0;
        Cfpp.SetActive(false); 
        PauseWin.SetActive(true);
    }
    public void Rate()
    {
        PlaySound();
        Application.OpenURL("market://details?id=" + allAds.PACKAGE_NAME);
    }
    /// <summary>
    /// Restores normal speed and the play HUD. Any result coroutine that was waiting on
    /// WaitForSeconds carries on from where it stopped.
    /// </summary>
    public void Resume()
    {
        PlaySound();
        Time.timeScale = 1;
        Cfpp.SetActive(true);
        PauseWin.SetActive(false);
    }
    /// <summary>
    /// allAds.adMobIntWithUnity is called before the scene reload.
    /// </summary>
    public void Restart()
    {
        PlaySound();
        allAds.adMobIntWithUnity();
        // Reloading the scene recreates this component, so scores, counters and successLatch start
        // from zero again.
        Application.LoadLevel(Application.loadedLevel);
    }
    public void Home()
    {
        PlaySound();
        Application.LoadLevel("MainMenu");
    }
    /// <summary>
    /// allAds.adMobIntWithUnity runs first, then MarkLevelCompleted records the level and leaves
    /// the scene.
    /// </summary>
    public void NextLevel()
    {
        PlaySound();
        allAds.adMobIntWithUnity();
        MarkLevelCompleted();
    }
    void MarkLevelCompleted()
    {
        // Passes the fixed argument 3 to LevelManger.ins, then loads the level selection scene.
        LevelManger.ins.LevelCompleted(3);
       
        Application.LoadLevel("LevelSelection");
    }

    /// <summary>
    /// Disables player input and movement first, so no more hits can score during the 2 seconds of
    /// scaled wait. Time is frozen only after the success window is shown.
    /// </summary>
    public IEnumerator Wait_Success()
    {
        gameObject.GetComponent<PlayerInputControllerC>().enabled = false;
        gameObject.GetComponent<CharacterMotorC>().enabled = false;
        MainPlayers.GetComponent<AudioSource>().enabled = false;
        AudioSource.PlayClipAtPoint(Level_Up, transform.position);
        yield return new WaitForSeconds(0.5f);
        Instantiate(Particle_Generate[6], Pos_LevelUp.position, Pos_LevelUp.rotation);
        Cfpp.SetActive(false);
        yield return new WaitForSeconds(1.5f);
        // Saves the total with a bonus of 150 on top of the level score. For example, a total of
        // 300 and a level score of 90 saves 540.
        PlayerPrefs.SetInt("TotalScore", Total_score + Level_Score + 150);
        Total_score = PlayerPrefs.GetInt("TotalScore");
        txt_totalscore.text = Total_score.ToString();
        SuccessWind1.SetActive(true); 
        // The frozen time stays until a button reloads a scene; Start of the next level sets it
        // back to 1.
        Time.timeScale = 0;
    }
    /// <summary>
    /// Works like Wait_Success, but the sound comes after the first wait, the "Death" animation
    /// state plays on this object's Animator, and no bonus is added.
    /// </summary>
    public IEnumerator Wait_Fail()
    {
        gameObject.GetComponent<PlayerInputControllerC>().enabled = false;
        gameObject.GetComponent<CharacterMotorC>().enabled = false;
        MainPlayers.GetComponent<AudioSource>().enabled = false;
        yield return new WaitForSeconds(0.5f);
        AudioSource.PlayClipAtPoint(Level_Failed, transform.position);
        gameObject.GetComponent<Animator>().Play("Death");
        Cfpp.SetActive(false);
        yield return new WaitForSeconds(2f);
        // Points earned before the time-out are still saved. For example, a total of 300 and a
        // level score of 60 saves 360.
        PlayerPrefs.SetInt("TotalScore", Total_score + Level_Score);
        Total_score = PlayerPrefs.GetInt("TotalScore");
        txt_failLevelScore.text = Level_Score.ToString();
        FailWind.SetActive(true); 
        Time.timeScale = 0f;
    }
    /// <summary>
    /// Pressing Ok on the start panel is what sets countdownStarted, so the countdown does not run
    /// while the mission is shown.
    /// </summary>
    public void Ok()
    {
        allAds.adMobInt();
        PlaySound();
        countdownStarted = true;
        Cfpp.SetActive(true);
        StartTask.SetActive(false);
    }
    /// <summary>
    /// Each tag branch does the same things: set trigShow to the points, add them to Level_Score,
    /// play a clip, spawn an effect at Pos_Gen that Wait_Particle removes one second later, then
    /// hand the prop to Hit or HitNF. Hit and HitNF retag the prop to "temp", so the later tests in
    /// this same call, and any further contact before the prop is destroyed, match no branch and
    /// cannot score it twice.
    /// </summary>
    void OnControllerColliderHit(ControllerColliderHit col)
    {
        if (col.gameObject.CompareTag("Barrel"))
        {
            trigShow.text = " +4";
            Level_Score += 4;
            AudioSource.PlayClipAtPoint(explosiveAudio, transform.position);
            GameObject effect = Instantiate(Particle_Generate[4], Pos_Gen.position, Pos_Gen.rotation) as GameObject;
            StartCoroutine(Wait_Particle(effect));
            // Needs a Rigidbody on the barrel, because Hit reads it without a null check.
            Hit(col);
        }

        if (col.gameObject.CompareTag("streetLight"))
        {
            trigShow.text = " +3";
            Level_Score += 3;
            AudioSource.PlayClipAtPoint(sound, transform.position);
            GameObject effect = Instantiate(Particle_Generate[0], Pos_Gen.position, Pos_Gen.rotation) as GameObject;
            StartCoroutine(Wait_Particle(effect));
            Hit(col);
        }
        if (col.gameObject.CompareTag("signboard"))
        {
            trigShow.text = " +3";
            Level_Score += 3;
            AudioSource.PlayClipAtPoint(signBoard, transform.position);
            GameObject effect = Instantiate(Particle_Generate[0], Pos_Gen.position, Pos_Gen.rotation) as GameObject;
            StartCoroutine(Wait_Particle(effect));
            Hit(col);
        }
        // The hydrant is the only tag passed to HitNF. It is removed at once with no push, so it
        // does not need a Rigidbody.
        if (col.gameObject.tag == "hydrant")
        {
            trigShow.text = " +2";
            Level_Score += 2;
            AudioSource.PlayClipAtPoint(hydrantAudio, transform.position);
            GameObject effect = Instantiate(Particle_Generate[0], Pos_Gen.position, Pos_Gen.rotation) as GameObject;
            StartCoroutine(Wait_Particle(effect));
            HitNF(col);
        }
        if (col.gameObject.tag == "tree")
        {
            trigShow.text = " +7";
            Level_Score += 7;
            AudioSource.PlayClipAtPoint(treeAudio, transform.position);
            GameObject effect = Instantiate(Particle_Generate[1], Pos_Gen.position, Pos_Gen.rotation) as GameObject;
            StartCoroutine(Wait_Particle(effect));
            Hit(col);
        }
        if (col.gameObject.tag == "car")
        {
            trigShow.text = " +10";
            Level_Score += 10;
            AudioSource.PlayClipAtPoint(explosiveAudio, transform.position);
            GameObject effect = Instantiate(Particle_Generate[2], Pos_Gen.position, Pos_Gen.rotation) as GameObject;
            StartCoroutine(Wait_Particle(effect));
            Hit(col);
        }
        // Scores the same 10 points as "car". It is the only branch that raises a kill counter,
        // which the car goals for levels 7, 14, 18 and 22 depend on.
        if (col.gameObject.tag == "Enemy1")
        {
            trigShow.text = " +10";
            Level_Score += 10;
            AudioSource.PlayClipAtPoint(explosiveAudio, transform.position);
            GameObject effect = Instantiate(Particle_Generate[2], Pos_Gen.position, Pos_Gen.rotation) as GameObject;
            StartCoroutine(Wait_Particle(effect));
            Hit(col);
            carCount += 1;
        }
        if (col.gameObject.tag == "box")
        {
            trigShow.text = " +5";
            Level_Score += 5;
            AudioSource.PlayClipAtPoint(hydrantAudio, transform.position);
            GameObject effect = Instantiate(Particle_Generate[3], Pos_Gen.position, Pos_Gen.rotation) as GameObject;
            StartCoroutine(Wait_Particle(effect));
            Hit(col);
        }
        if (col.gameObject.tag == "trash")
        {
            trigShow.text = " +4";
            Level_Score += 4;
            AudioSource.PlayClipAtPoint(hydrantAudio, transform.position);
            GameObject effect = Instantiate(Particle_Generate[3], Pos_Gen.position, Pos_Gen.rotation) as GameObject;
            StartCoroutine(Wait_Particle(effect));
            Hit(col);
        }
        if (col.gameObject.tag == "bench")
        {
            trigShow.text = " +3";
            Level_Score += 3;
            AudioSource.PlayClipAtPoint(hydrantAudio, transform.position);
            GameObject effect = Instantiate(Particle_Generate[0], Pos_Gen.position, Pos_Gen.rotation) as GameObject;
            StartCoroutine(Wait_Particle(effect));
            Hit(col);
        }
        if (col.gameObject.tag == "gasBottle")
        {
            trigShow.text = " +4";
            Level_Score += 4;
            AudioSource.PlayClipAtPoint(explosiveAudio, transform.position);
            GameObject effect = Instantiate(Particle_Generate[4], Pos_Gen.position, Pos_Gen.rotation) as GameObject;
            StartCoroutine(Wait_Particle(effect));
            Hit(col);
        }
        if (col.gameObject.tag == "MailBox")
        {
            trigShow.text = " +3";
            Level_Score += 3;
            AudioSource.PlayClipAtPoint(mailBoxAudio, transform.position);
            GameObject effect = Instantiate(Particle_Generate[0], Pos_Gen.position, Pos_Gen.rotation) as GameObject;
            StartCoroutine(Wait_Particle(effect));
            Hit(col);
        }
        if (col.gameObject.tag == "Grill")
        {
            trigShow.text = " +4";
            Level_Score += 4;
            AudioSource.PlayClipAtPoint(hydrantAudio, transform.position);
            GameObject effect = Instantiate(Particle_Generate[0], Pos_Gen.position, Pos_Gen.rotation) as GameObject;
            StartCoroutine(Wait_Particle(effect));
            Hit(col);
        }
        if (col.gameObject.tag == "BusStop")
        {
            trigShow.text = " +6";
            Level_Score += 6;
            AudioSource.PlayClipAtPoint(hydrantAudio, transform.position);
            GameObject effect = Instantiate(Particle_Generate[2], Pos_Gen.position, Pos_Gen.rotation) as GameObject;
            StartCoroutine(Wait_Particle(effect));
            Hit(col);
        }
        if (col.gameObject.tag == "Straw2")
        {
            trigShow.text = " +4";
            Level_Score += 4;
            AudioSource.PlayClipAtPoint(hydrantAudio, transform.position);
            GameObject effect = Instantiate(Particle_Generate[0], Pos_Gen.position, Pos_Gen.rotation) as GameObject;
            StartCoroutine(Wait_Particle(effect));
            Hit(col);
        }
        if (col.gameObject.tag == "Pack")
        {
            trigShow.text = " +4";
            Level_Score += 4;
            AudioSource.PlayClipAtPoint(hydrantAudio, transform.position);
            GameObject effect = Instantiate(Particle_Generate[3], Pos_Gen.position, Pos_Gen.rotation) as GameObject;
            StartCoroutine(Wait_Particle(effect));
            Hit(col);
        }
        if (col.gameObject.tag == "RailStop")
        {
            trigShow.text = " +5";
            Level_Score += 5;
            AudioSource.PlayClipAtPoint(hydrantAudio, transform.position);
            GameObject effect = Instantiate(Particle_Generate[3], Pos_Gen.position, Pos_Gen.rotation) as GameObject;
            StartCoroutine(Wait_Particle(effect));
            Hit(col);
        }
        if (col.gameObject.tag == "Rock")
        {
            trigShow.text = " +7";
            Level_Score += 7;
            AudioSource.PlayClipAtPoint(hydrantAudio, transform.position);
            GameObject effect = Instantiate(Particle_Generate[3], Pos_Gen.position, Pos_Gen.rotation) as GameObject;
            StartCoroutine(Wait_Particle(effect));
            Hit(col);
        }
        if (col.gameObject.tag == "Lumber")
        {
            trigShow.text = " +8";
            Level_Score += 8;
            AudioSource.PlayClipAtPoint(hydrantAudio, transform.position);
            GameObject effect = Instantiate(Particle_Generate[3], Pos_Gen.position, Pos_Gen.rotation) as GameObject;
            StartCoroutine(Wait_Particle(effect));
            Hit(col);
        }
        if (col.gameObject.tag == "Telegraph")
        {
            trigShow.text = " +4";
            Level_Score += 4;
            AudioSource.PlayClipAtPoint(hydrantAudio, transform.position);
            GameObject effect = Instantiate(Particle_Generate[0], Pos_Gen.position, Pos_Gen.rotation) as GameObject;
            StartCoroutine(Wait_Particle(effect));
            Hit(col);
        }
        if (col.gameObject.tag == "RailDeck")
        {
            trigShow.text = " +6";
            Level_Score += 6;
            AudioSource.PlayClipAtPoint(hydrantAudio, transform.position);
            GameObject effect = Instantiate(Particle_Generate[3], Pos_Gen.position, Pos_Gen.rotation) as GameObject;
            StartCoroutine(Wait_Particle(effect));
            Hit(col);
        }
        // At 14 points, the train gives more points than any other tag.
        if (col.gameObject.CompareTag("train"))
        {
            trigShow.text = " +14";
            Level_Score += 14;
            AudioSource.PlayClipAtPoint(explosiveAudio, transform.position);
            GameObject effect = Instantiate(Particle_Generate[2], Pos_Gen.position, Pos_Gen.rotation) as GameObject;
            StartCoroutine(Wait_Particle(effect));
            Hit(col);
        }
        if (col.gameObject.tag == "Umbrella")
        {
            trigShow.text = " +6";
            Level_Score += 6;
            AudioSource.PlayClipAtPoint(hydrantAudio, transform.position);
            GameObject effect = Instantiate(Particle_Generate[0], Pos_Gen.position, Pos_Gen.rotation) as GameObject;
            StartCoroutine(Wait_Particle(effect));
            Hit(col);
        }
    }
    /// <summary>
    /// The prop flies for 0.8 seconds after the push. Then the destruction effect spawns where the
    /// prop is, and both are destroyed 0.7 seconds later, 1.5 seconds after the hit in total.
    /// </summary>
    public IEnumerator Wait_Destroy(ControllerColliderHit col)
    {
        yield return new WaitForSeconds(0.8f);
        GameObject particle = Instantiate(Particle_Generate[5], col.transform.position, col.transform.rotation) as GameObject;
        yield return new WaitForSeconds(0.7f);
        Destroy(col.gameObject);
        Destroy(particle);
    }
    /// <summary>
    /// Destroy takes effect at the end of the current frame, so col.transform can still be read on
    /// the next line to place the effect. The effect is destroyed 1.5 seconds later.
    /// </summary>
    public IEnumerator Wait_Destroy2(ControllerColliderHit col)
    {
        Destroy(col.gameObject);
        GameObject particle = Instantiate(Particle_Generate[5], col.transform.position, col.transform.rotation) as GameObject;
        yield return new WaitForSeconds(1.5f);
        Destroy(particle);
    }
    /// <summary>
    /// Removes a hit effect after one second of scaled time. While the game is paused, the effect
    /// stays.
    /// </summary>
    public IEnumerator Wait_Particle(GameObject particle)
    {
        yield return new WaitForSeconds(1f);
        Destroy(particle);
    }
    /// <summary>
    /// Calls GetComponent&lt;Rigidbody&gt;() with no null check, so a hit object without a
    /// Rigidbody throws here. Turning off isKinematic lets the impulse move it. An impulse of 13
    /// along the player's forward axis throws the prop ahead of the player before Wait_Destroy
    /// removes it.
    /// </summary>
    void Hit(ControllerColliderHit col)
    {
        col.gameObject.GetComponent<Rigidbody>().isKinematic = false;
        col.gameObject.GetComponent<Rigidbody>().AddForce(transform.forward * 13, ForceMode.Impulse);
        col.gameObject.tag = "temp";
        StartCoroutine(Wait_Destroy(col));
        StartCoroutine(trigFun());
    }
    /// <summary>
    /// Same retag and pop-up as Hit, but with no physics push. The object is handed straight to
    /// Wait_Destroy2 for removal in the same frame.
    /// </summary>
    void HitNF(ControllerColliderHit col)
    {
        col.gameObject.tag = "temp";
        StartCoroutine(Wait_Destroy2(col));
        StartCoroutine(trigFun());
    }
}
