/*
 * Reports one throw's score, and optionally an achievement, through Unity's Social API, first
 * resending results that earlier failures stored in PlayerPrefs. Start finds the
 * GameCenterAndGooglePlay component and resends up to six stored scores and six stored
 * achievements. It then starts SaveToWeb, which waits until those resends resolve or seven seconds
 * pass before sending this session's result. sFlag and aFlag count outstanding score and
 * achievement reports; each report lowers its counter once, on its callback or its 5-second
 * timeout, whichever comes first. Failed or timed-out reports are written back to PlayerPrefs, and
 * Update destroys the object once the counters fall below zero.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Prime31;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;

public class WebSaver : MonoBehaviour
{
    /// <summary>
    /// When not empty, SaveToWeb parses it and scales it to an integer score; when empty, the score
    /// sent is 0.
    /// </summary>
    public string d;//distance
    /// <summary>
    /// Achievement key such as "100_Javelin"; when set, the score goes through ReportBoth, and
    /// Update also waits on aFlag.
    /// </summary>
    public string a;//achievement
    /// <summary>
    /// Leaderboard mode key such as "Boot" or "MoonBootCompetition"; when it is empty, Start
    /// returns before any report is made.
    /// </summary>
    public string gameMode = string.Empty; //set this!

    /// <summary>
    /// Without a SceneTraveller, Start logs an error and nothing is sent. Every PlayerPrefs key
    /// below includes gcgp.userID, so backups are kept per user and need this set.
    /// </summary>
    private GameCenterAndGooglePlay gcgp;

    //competition leaderboard ids
    private Dictionary<string, string> leaderboardIDs = new Dictionary<string, string>() {
        {"Javelin", GPGSIds.leaderboard_javelin_single_throw},
        {"JavelinCompetition", GPGSIds.leaderboard_javelin_competition_average},
        {"Boot", GPGSIds.leaderboard_boot_single_throw},
        {"BootCompetition", GPGSIds.leaderboard_boot_competition_average},
        {"Cellular", GPGSIds.leaderboard_cellular_single_throw},
        {"CellularCompetition", GPGSIds.leaderboard_cellular_competition_average},
        {"BeachJavelin", GPGSIds.leaderboard_javelin_single_throw_beach},
        {"BeachJavelinCompetition", GPGSIds.leaderboard_javelin_competition_average_beach},
        {"BeachBoot", GPGSIds.leaderboard_boot_single_throw_beach},
        {"BeachBootCompetition", GPGSIds.leaderboard_boot_competition_average_beach},
        {"BeachCellular", GPGSIds.leaderboard_cellular_single_throw_beach},
        {"BeachCellularCompetition", GPGSIds.leaderboard_cellular_competition_average_beach},
        {"MoonJavelin", GPGSIds.leaderboard_javelin_single_throw_moon},
        {"MoonJavelinCompetition", GPGSIds.leaderboard_javelin_competition_average_moon},
        {"MoonBoot", GPGSIds.leaderboard_boot_single_throw_moon},
        {"MoonBootCompetition", GPGSIds.leaderboard_boot_competition_average_moon},
        {"MoonCellular", GPGSIds.leaderboard_cellular_single_throw_moon},
        {"MoonCellularCompetition", GPGSIds.leaderboard_cellular_competition_average_moon},
    };

    //achievement ids
    private Dictionary<string, string> achievementIDs = new Dictionary<string, string>() {
        {"100_Javelin", GPGSIds.achievement_100_javelin_throws},
        {"1000_Javelin", GPGSIds.achievement_1000_javelin_throws},
        {"100_Boot", GPGSIds.achievement_100_boot_throws},
        {"1000_Boot", GPGSIds.achievement_1000_boot_throws},
        {"100_Cellular", GPGSIds.achievement_100_cellular_throws},
        {"1000_Cellular", GPGSIds.achievement_1000_cellular_throws},
    };

    void Start()
    {
        if (GameObject.Find("SceneTraveller"))
        {
            gcgp = GameObject.Find("SceneTraveller").GetComponent<GameCenterAndGooglePlay>();
        }
        else
        {
            Debug.LogError("Can't save, no SceneTraveller");
            return;
        }


        if (gameMode == string.Empty)
        {
            Debug.LogError("Can't save, no gameMode set");
            return;
        }


        // The timer starts before the resends, so SaveToWeb waits at most about seven seconds for
        // them.
        StartCoroutine(ReleaseWaitAfterAWhile());

        //Report existing scores to web if we haven't yet.
        this.ResendScore();
        this.ResendAchievement();
                
        // With no stored backups, both resends drop their counters to 0 at once, so SaveToWeb
        // reports without waiting.
        StartCoroutine(SaveToWeb());
    }

    /// <summary>
    /// On iPhone the id is "JavelinSummer" plus the mode, e.g. "JavelinSummerBootCompetition". On
    /// Android it comes from leaderboardIDs, where TryGetValue leaves null for an unknown mode. On
    /// other platforms it stays empty.
    /// </summary>
    string GetLeaderBoardID(string mode)
    {
        string id = string.Empty;

        //Is App Store

        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            //Game Center
            id = "JavelinSummer" + mode;
        }

        //Is Play Store
        if (Application.platform == RuntimePlatform.Android)
            {
                //Google Play Services
            leaderboardIDs.TryGetValue(mode, out id);
            }

        return id;
    }

    /// <summary>
    /// On iPhone the key itself is the id; on Android the id comes from achievementIDs, or is null
    /// if the key is unknown; elsewhere it stays empty.
    /// </summary>
    string GetAchievementID(string a)
    {
        string id = string.Empty;

        //Is App Store
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            //Game Center
            id = a;
        }

        //Is Play Store
        if (Application.platform == RuntimePlatform.Android)
        {
            //Google Play Services
            achievementIDs.TryGetValue(a, out id);
        }

        return id;
    }

    /// <summary>
    /// A counter drops below zero only after its six resends and this session's own report have all
    /// resolved. The object is therefore destroyed, stopping its coroutines, only once nothing is
    /// pending.
    /// </summary>
    void Update()
    {
        // Without an achievement, aFlag can fall only to 0, so only sFlag is checked in that case.
        if (a != string.Empty)
        {
            if (sFlag < 0 && aFlag < 0)
            {
                Destroy(gameObject);
      
            }
        }
        else if (sFlag < 0)
        {
            Destroy(gameObject);
        }
    }

    /// <summary>
    /// Setting endWait lets SaveToWeb stop waiting on resends that are still pending after seven
    /// seconds.
    /// </summary>
    IEnumerator ReleaseWaitAfterAWhile()
    {
        yield return StartCoroutine(CoroutineUtil.WaitForRealSeconds(7));

        endWait = true;
    }

    /// <summary>
    /// Both counters start at 6, one per resend slot; together with this session's report, each
    /// needs seven decrements to reach -1.
    /// </summary>
    private int aFlag = 6;
    private int sFlag = 6;

    private bool endWait = false;

    /// <summary>
    /// A d of "54.32" gives 5432. The loop then yields each frame until both counters reach 0 or
    /// endWait is set.
    /// </summary>
    IEnumerator SaveToWeb()
    {
        int gcs = 0;
        if (d != string.Empty)
        {
            gcs = Mathf.RoundToInt(float.Parse(d) * 100);
        }

        while(sFlag > 0 || aFlag > 0)
        {
            if(endWait)
            {
                break;
            }


            yield return 0;
        }

        // With an achievement, ReportBoth lowers sFlag and, through UnlockAchievement, aFlag;
        // otherwise only sFlag is lowered.
        if (a != string.Empty)
        {

            StartCoroutine(ReportBoth(gcs, gameMode, a));
        }
        else
        {
            StartCoroutine(ReportScore(gcs, gameMode));
        }
    }

    /// <summary>
    /// UnlockAchievement yields each frame while this is true; BackupScore clears it after storing
    /// the score.
    /// </summary>
    bool bothFlag = false;//Hack to release locked scores when the leaderboard report fails even though the achievement doesn't

    /// <summary>
    /// The achievement is sent only after the score report resolves, by callback or by the 5-second
    /// timeout, whichever comes first; it takes one off sFlag.
    /// </summary>
    IEnumerator ReportBoth(int score, string mode, string a)
    {
        bool connectionIsOn = false;
        bool timedOut = false;

        //Star leaderboard report
        string leaderboardID = GetLeaderBoardID(mode);
        // The callback and the timeout race. Whichever comes first backs up the score on failure,
        // starts UnlockAchievement and lowers sFlag; timedOut or connectionIsOn then makes the
        // other do nothing.
        Social.ReportScore(score, leaderboardID, (bool success) => {
            // handle success or failure; an answer after the timeout is ignored
            if (timedOut) return;
            connectionIsOn = true;
            if (!success)
            {
                bothFlag = true;

                BackupScore(score, mode);
            }

            StartCoroutine(UnlockAchievement(a));
            sFlag--;

        });
        
        yield return StartCoroutine(CoroutineUtil.WaitForRealSeconds(5));
        if(!connectionIsOn)
        {
            timedOut = true;
            bothFlag = true;

            BackupScore (score, mode);
            
            StartCoroutine(UnlockAchievement(a));
            sFlag--;
        }

  
    }

    /// <summary>
    /// Uses the same race as ReportBoth, but a success also deletes the stored backup for the mode.
    /// In the macOS editor nothing is sent, and sFlag drops at once.
    /// </summary>
    IEnumerator ReportScore(int score, string mode)
    {
        bool connectionIsOn = false;
        bool timedOut = false;

        if (Application.platform != RuntimePlatform.OSXEditor)
        {
            string leaderboardID = GetLeaderBoardID(mode);
            Social.ReportScore(score, leaderboardID, (bool success) => {
                // handle success or failure; an answer after the timeout is ignored
                if (timedOut) return;
                connectionIsOn = true;
                if (success)
                {
                    // This key matches the one BackupScore writes, so a delivered score is not
                    // resent next time.
                    PlayerPrefs.DeleteKey("backupscore_" + mode + "_" + gcgp.userID);
                }
                else
                {
                    BackupScore(score, mode);
                }
                    sFlag--;
            });

            yield return StartCoroutine(CoroutineUtil.WaitForRealSeconds(5));
            if (!connectionIsOn)
            {
                    timedOut = true;
                    BackupScore(score, mode);

                    sFlag -= 1;
            }
        }
        else
        {
            sFlag -= 1;
        }
      
    }

    /// <summary>
    /// The 5-second timeout starts only after the report is sent, so time spent waiting on bothFlag
    /// does not count toward it; progress 100 requests a full unlock.
    /// </summary>
    IEnumerator UnlockAchievement(string a)
    {
        bool connectionIsOn = false;
        bool timedOut = false;

        //Star achievement report
        string achievementID = GetAchievementID(a);

        while (bothFlag)
        {
            yield return 0;
        }

        Social.ReportProgress(achievementID, 100.0f, (bool success) => {
            // handle success or failure; an answer after the timeout is ignored
            if (timedOut) return;
            connectionIsOn = true;
            if (success)
            {
                // Removes the key BackupAchievement writes, so ResendAchievement skips it next
                // time.
                PlayerPrefs.DeleteKey(a + "_" + gcgp.userID);
            }
            else
            {
                BackupAchievement(a);
            }
            aFlag--;
        });

        yield return StartCoroutine(CoroutineUtil.WaitForRealSeconds(5));
        if (!connectionIsOn)
        {
            timedOut = true;
            BackupAchievement(a);
            aFlag -= 1;
        }
    }

    /// <summary>
    /// Keeps the highest score per mode and user. GetInt returns 0 for a missing key, so 0 means
    /// nothing is stored: with 4200 stored, a score of 3900 leaves it and 4500 replaces it.
    /// </summary>
    void BackupScore(int score, string mode)
    {
        if(PlayerPrefs.GetInt("backupscore_" + mode + "_" + gcgp.userID) != 0)
        {
            if (PlayerPrefs.GetInt("backupscore_" + mode + "_" + gcgp.userID) < score)
            {
                PlayerPrefs.SetInt("backupscore_" + mode + "_" + gcgp.userID, score);
            }
        }
        else
        {
            PlayerPrefs.SetInt("backupscore_" + mode + "_" + gcgp.userID, score);
        }

        if (bothFlag)
        {
            bothFlag = false;
        }
    }

    /// <summary>
    /// The stored value is the key itself, e.g. "100_Javelin", so ResendAchievement passes the
    /// stored value straight to UnlockAchievement.
    /// </summary>
    void BackupAchievement(string a)
    {
        PlayerPrefs.SetString(a + "_" + gcgp.userID, a);
    }

    /// <summary>
    /// Only the six plain-mode keys are checked. Each non-zero one starts a ReportScore that lowers
    /// sFlag when it resolves, and each missing one lowers sFlag at once.
    /// </summary>
    void ResendScore()
    {
        if (PlayerPrefs.GetInt("backupscore_Javelin_" + gcgp.userID) != 0)
        {
            StartCoroutine(ReportScore(PlayerPrefs.GetInt("backupscore_Javelin_" + gcgp.userID), "Javelin"));
        }
        else
        {
            sFlag--;
        }

        if (PlayerPrefs.GetInt("backupscore_Boot_" + gcgp.userID) != 0)
        {
            StartCoroutine(ReportScore(PlayerPrefs.GetInt("backupscore_Boot_" + gcgp.userID), "Boot"));
        }
        else
        {
            sFlag--;
        }

        if (PlayerPrefs.GetInt("backupscore_Cellular_" + gcgp.userID) != 0)
        {
            StartCoroutine(ReportScore(PlayerPrefs.GetInt("backupscore_Cellular_" + gcgp.userID), "Cellular"));
        }
        else
        {
            sFlag--;
        }


        if (PlayerPrefs.GetInt("backupscore_JavelinCompetition_" + gcgp.userID) != 0)
        {
            StartCoroutine(ReportScore(PlayerPrefs.GetInt("backupscore_JavelinCompetition_" + gcgp.userID), "JavelinCompetition"));
        }
        else
        {
            sFlag--;
        }

        if (PlayerPrefs.GetInt("backupscore_BootCompetition_" + gcgp.userID) != 0)
        {
            StartCoroutine(ReportScore(PlayerPrefs.GetInt("backupscore_BootCompetition_" + gcgp.userID), "BootCompetition"));
        }
        else
        {
            sFlag--;
        }

        if (PlayerPrefs.GetInt("backupscore_CellularCompetition_" + gcgp.userID) != 0)
        {
            StartCoroutine(ReportScore(PlayerPrefs.GetInt("backupscore_CellularCompetition_" + gcgp.userID), "CellularCompetition"));
        }
        else
        {
            sFlag--;
        }
    }

    /// <summary>
    /// Follows the same pattern for six achievement keys and aFlag; GetString returns an empty
    /// string for a missing key.
    /// </summary>
    void ResendAchievement()
    {
        if (PlayerPrefs.GetString("100_Javelin_" + gcgp.userID) != string.Empty)
        {
            StartCoroutine(UnlockAchievement(PlayerPrefs.GetString("100_Javelin_" + gcgp.userID)));
        }
        else
        {
            aFlag--;
        }

        if (PlayerPrefs.GetString("1000_Javelin_" + gcgp.userID) != string.Empty)
        {
            StartCoroutine(UnlockAchievement(PlayerPrefs.GetString("1000_Javelin_" + gcgp.userID)));
        }
        else
        {
            aFlag--;
        }

        if (PlayerPrefs.GetString("100_Boot_" + gcgp.userID) != string.Empty)
        {
            StartCoroutine(UnlockAchievement(PlayerPrefs.GetString("100_Boot_" + gcgp.userID)));
        }
        else
        {
            aFlag--;
        }

        if (PlayerPrefs.GetString("1000_Boot_" + gcgp.userID) != string.Empty)
        {
            StartCoroutine(UnlockAchievement(PlayerPrefs.GetString("1000_Boot_" + gcgp.userID)));
        }
        else
        {
            aFlag--;
        }

        if (PlayerPrefs.GetString("100_Cellular_" + gcgp.userID) != string.Empty)
        {
            StartCoroutine(UnlockAchievement(PlayerPrefs.GetString("100_Cellular_" + gcgp.userID)));
        }
        else
        {
            aFlag--;
        }


        if (PlayerPrefs.GetString("1000_Cellular_" + gcgp.userID) != string.Empty)
        {
            StartCoroutine(UnlockAchievement(PlayerPrefs.GetString("1000_Cellular_" + gcgp.userID)));
        }
        else
        {
            aFlag--;
        }
    }

    /// <summary>
    /// Instantiates the MessageBox prefab from Resources and hands msg to its MessageBox component.
    /// </summary>
    private void ShowMessage(string msg)
    {
        GameObject mb = Instantiate(Resources.Load("MessageBox")) as GameObject;

        MessageBox mboxObj = mb.GetComponent<MessageBox>();
        mboxObj.message = msg;
    }
}
