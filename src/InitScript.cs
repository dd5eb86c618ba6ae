/*
 * Boot object that survives scene loads, fetches remote configuration and leaderboard bests, then
 * hands over to the intro scene. Awake starts both coroutines, and Start loads "Intro" about 25 ms
 * later; because the object persists, the downloads and their callbacks keep running after the
 * switch. Configuration comes from a root JSON that fills URLs and links in DynamicConstants, then
 * from a misc-values JSON that falls back to a bundled resource. The dyn object is sent "LoadDYN"
 * on every path. Each leaderboard handler removes both itself and its partner on the first reply,
 * so each request is answered only once.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using SimpleJSON;
using System.Linq;
using Prime31;

public class InitScript : MonoBehaviour
{
    string rootjsonstring;
    JSONNode root_values;
    JSONNode dynamic_misc_values;
    /// <summary>
    /// Misc-values JSON from the download or the bundled resource; the parseMisc step always reads
    /// it.
    /// </summary>
    string jsonstring;
    /// <summary>
    /// Receives "LoadDYN" exactly once per run of loadDynamicConstants, whether or not the network
    /// fetches succeed.
    /// </summary>
    public GameObject dyn;


    void Awake()
    {
        // Keeps this object, and the coroutines started below, alive when Start replaces the
        // scene.
        DontDestroyOnLoad(gameObject);
        StartCoroutine(loadDynamicConstants());
        StartCoroutine(GetLBScores());
    }

    /// <summary>
    /// Failure and success for the current player's score share this cleanup: either one removes
    /// both handlers.
    /// </summary>
    void GPGManager_loadCurrentPlayerLeaderboardScoreFailedEvent(string arg1, string arg2)
    {
        GPGManager.loadCurrentPlayerLeaderboardScoreFailedEvent -= GPGManager_loadCurrentPlayerLeaderboardScoreFailedEvent;
        GPGManager.loadCurrentPlayerLeaderboardScoreSucceededEvent -= GPGManager_loadCurrentPlayerLeaderboardScoreSucceededEvent;
    }

    IEnumerator GetLBScores()
    {
        // A short real-time wait before subscribing; WaitForSecondsRealtime ignores
        // Time.timeScale.
        yield return new WaitForSecondsRealtime(0.01f);
        GPGManager.loadCurrentPlayerLeaderboardScoreFailedEvent += GPGManager_loadCurrentPlayerLeaderboardScoreFailedEvent;
        GPGManager.loadCurrentPlayerLeaderboardScoreSucceededEvent += GPGManager_loadCurrentPlayerLeaderboardScoreSucceededEvent;
        // Asks for the player's all-time score on the same leaderboard that the top-scores request
        // below reads.
        PlayGameServices.loadCurrentPlayerLeaderboardScore("CgkI8s-v6oEHEAIQIA", GPGLeaderboardTimeScope.AllTime, false);

        GPGManager.loadScoresFailedEvent += GPGManager_loadScoresFailedEvent;
        GPGManager.loadScoresSucceededEvent += GPGManager_loadScoresSucceededEvent;
        PlayGameServices.loadScoresForLeaderboard("CgkI8s-v6oEHEAIQIA", GPGLeaderboardTimeScope.AllTime, false, false);
    }

    private void GPGManager_loadScoresSucceededEvent(List<GPGScore> scores)
    {
        GPGManager.loadScoresFailedEvent -= GPGManager_loadScoresFailedEvent;
        GPGManager.loadScoresSucceededEvent -= GPGManager_loadScoresSucceededEvent;

        // Takes the highest returned value; DefaultIfEmpty makes an empty list give 0 instead of
        // throwing, e.g. values 120, 340 and 95 give 340.
        ArcadeMatchUIScript.worldsBest = (int)scores.Select(s => s.value).DefaultIfEmpty().Max();
    }

    private void GPGManager_loadScoresFailedEvent(string arg1, string arg2)
    {
        GPGManager.loadScoresFailedEvent -= GPGManager_loadScoresFailedEvent;
        GPGManager.loadScoresSucceededEvent -= GPGManager_loadScoresSucceededEvent;
    }

    private void GPGManager_loadCurrentPlayerLeaderboardScoreSucceededEvent(GPGScore score)
    {
        GPGManager.loadCurrentPlayerLeaderboardScoreFailedEvent -= GPGManager_loadCurrentPlayerLeaderboardScoreFailedEvent;
        GPGManager.loadCurrentPlayerLeaderboardScoreSucceededEvent -= GPGManager_loadCurrentPlayerLeaderboardScoreSucceededEvent;

        // Stores the player's own best, truncated to int by the cast.
        ArcadeMatchUIScript.myBest = ((int)score.value);
    }

    IEnumerator Start()
    {
        // Gives Awake's coroutines a moment to start before the scene change; the intro load
        // itself is not awaited.
        yield return new WaitForSecondsRealtime(0.025f);
        SceneManager.LoadSceneAsync("Intro");
    }

    IEnumerator loadDynamicConstants()
    {
        // With no network at all, the root request is skipped and the bundled misc values are
        // used.
        if (Application.internetReachability != NetworkReachability.NotReachable)
        {
            string rooturl = "https://api.cricketgames.example/games/init?game_id=gully_cricket_android_1_8";
            WWW rootwww = new WWW(rooturl);
            yield return rootwww;
            if (rootwww.error == null)
            {
                Debug.Log("Loaded following JSON string" + rootwww.text);
                rootjsonstring = rootwww.text;
            }
            else
            {
                Debug.Log("ERROR: " + rootwww.error);
                TextAsset t = Resources.Load("gc_dynamic_miscvalues", typeof(TextAsset)) as TextAsset;
                jsonstring = t.text;
                dyn.SendMessage("LoadDYN");
                // After a root failure the root-derived URLs and links are left as they were, and
                // control jumps straight to parsing the bundled misc values once dyn has been
                // notified.
                goto parseMisc;
            }

            // Every value below comes from result.extras, result.prizes or result.more_games in
            // the root response.
            root_values = JSON.Parse(rootjsonstring);

            DynamicConstants.misc_values_url = ((string)root_values["result"]["extras"]["gc_dynamic_miscvalues"]);
            DynamicConstants.opponenttargets_url = ((string)root_values["result"]["extras"]["gc_dynamic_opponent_targets"]);
            DynamicConstants.playernames_url = ((string)root_values["result"]["extras"]["gc_dynamic_playernames"]);
            DynamicConstants.store_url = ((string)root_values["result"]["extras"]["gc_dynamic_store_values"]);
            DynamicConstants.teamnames_url = ((string)root_values["result"]["extras"]["gc_dynamic_teamnames"]);
            DynamicConstants.tour_economy_url = ((string)root_values["result"]["extras"]["gc_dynamic_tournament_economy"]);
            DynamicConstants.daily_challenges_url = (string)root_values["result"]["extras"]["gc_dynamic_daily_challenges"];
            DynamicConstants.tournament_unlock_coins_url = root_values["result"]["extras"]["tournament_unlock_coins"].Value + string.Empty;
            DynamicConstants.tournament_match_target_ranges_url = root_values["result"]["extras"]["tournament_match_target_ranges"].Value + string.Empty;
            // The prizes node is stored as JSON text, not parsed here.
            DynamicConstants.DailyRewardsJSON = root_values["result"]["prizes"].ToString();
            DynamicConstants.LatestVersion = root_values["result"]["extras"]["latest_version"].AsFloat;
            // link1 to link4 take the more_games entries four, three, one and two, in that order.
            DynamicConstants.link1 = (string)root_values["result"]["more_games"]["four"]["click_url"];
            DynamicConstants.link2 = (string)root_values["result"]["more_games"]["three"]["click_url"];
            DynamicConstants.link3 = (string)root_values["result"]["more_games"]["one"]["click_url"];
            DynamicConstants.link4 = (string)root_values["result"]["more_games"]["two"]["click_url"];

            Debug.Log("LINKS" + DynamicConstants.link1);
            // Sent after the root values are stored and before the misc-values download starts.
            dyn.SendMessage("LoadDYN");

            // The misc-values file is fetched from the URL the root response just supplied; on
            // failure the same bundled resource is used instead.
            string url = DynamicConstants.misc_values_url;
            WWW www = new WWW(url);
            yield return www;
            if (www.error == null)
            {
                Debug.Log("Loaded following JSON string" + www.text);
                jsonstring = www.text;
            }
            else
            {
                Debug.Log("ERROR: " + www.error);
                TextAsset t = Resources.Load("gc_dynamic_miscvalues", typeof(TextAsset)) as TextAsset;
                jsonstring = t.text;
            }
        }
        else
        {
            TextAsset t = Resources.Load("gc_dynamic_miscvalues", typeof(TextAsset)) as TextAsset;
            jsonstring = t.text;
            dyn.SendMessage("LoadDYN");
        }
        // All three paths meet here with jsonstring already set.
        parseMisc:
        dynamic_misc_values = JSON.Parse(jsonstring);
        // Values apply only when the file's version is newer than the one already applied; e.g.
        // stored 3 and file 4 loads the values and records 4, while a file version of 3 or lower
        // changes nothing.
        if (dynamic_misc_values["version"].AsInt > DynamicConstants.dynamicVersion_misc_values)
        {
            DynamicConstants.dynamicVersion_misc_values = dynamic_misc_values["version"].AsInt;
            loadMiscValues();
        }
    }

    private void loadMiscValues()
    {
        // Copies the four miscvalues integers into DynamicConstants, converting each node with
        // AsInt.
        Debug.Log("MISC VALUES " + (string)dynamic_misc_values["miscvalues"]["hireumpireamount"]);
        JSONNode MiscValueNode = dynamic_misc_values["miscvalues"];
        DynamicConstants.hireUmpireAmount = MiscValueNode["hireumpireamount"].AsInt;
        DynamicConstants.localPNSTiming = MiscValueNode["localpnstiming"].AsInt;
        DynamicConstants.firstTimeRematchAwarded = MiscValueNode["first_time_rematch_awarded"].AsInt;
        DynamicConstants.firstTimeSpinAwarded = MiscValueNode["first_time_spin_awarded"].AsInt;
    }

}
