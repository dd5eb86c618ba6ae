/*
 * Loads game tuning data as JSON and applies it to saved preferences, static holders and the
 * tournament roster, taking each feed from the web or from bundled Resources text. LoadDYN picks
 * the path: on the first call in a process with network reachability, LoadValuesOnline downloads
 * the feeds; otherwise LoadValuesOffline reads the bundled copies, and both fill the six
 * jsonstring fields before calling populateValues. populateValues parses those strings plus JSON
 * held in DynamicConstants, overwrites target ranges and unlock costs on
 * GameConstants.tournaMents, rebuilds daily challenges, writes the version-gated feeds to
 * PlayerPrefs and finally saves shuffled team names. CreateTourneyInfoXMLs builds that roster from
 * team names saved earlier, so the roster must exist before populateValues touches it, and its
 * order ties each tournament to its server key.
 */
using UnityEngine;
using SimpleJSON;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Keeps only staging text and parsed nodes on the instance; nearly everything it computes goes to
/// PlayerPrefs or to statics on DynamicConstants, GameConstants and DailyChallengesUIHandler. It
/// derives from MonoBehaviour so StartCoroutine can run the download, which means LoadValuesOnline
/// keeps running only while this component's GameObject stays active and is not destroyed.
/// </summary>
public class LoadDynamicValues : MonoBehaviour {

    /// <summary>
    /// Parsed store feed. Its 'store' object holds 'bats', 'balls', 'stumps', 'coins' and
    /// 'rematches', each wrapped in a one-element array, and its single 'version' decides whether
    /// any store prefs are written.
    /// </summary>
    public JSONNode dynamic_store;
    /// <summary>
    /// Parsed player names: 'boys' and 'girls' arrays plus a 'version', of which only the first
    /// five names of each kind are saved.
    /// </summary>
    public JSONNode dynamic_players;
    /// <summary>
    /// Parsed opponent score tables under 'opponentscores', keyed gully1 to gully3 and tournament1
    /// to tournament6, read by loadTargets when the version rises.
    /// </summary>
    public JSONNode dynamic_targets;
    /// <summary>
    /// Parsed tournament economy: win and lose coins under 'tournamentcoins' and three bet tiers
    /// under 'gullybets', read by loadTournamentCoinValues.
    /// </summary>
    public JSONNode dynamic_tournamentcoins;
    /// <summary>
    /// Parsed team names; only its 'teams' array is read, and no version is checked for this feed.
    /// </summary>
    public JSONNode dynamic_teamnames;
    /// <summary>
    /// Parsed daily challenges; its 'daily_challenges' array is turned into DailyChallenge objects
    /// by loadDailyChallenges.
    /// </summary>
    public JSONNode dynamic_dailychallenges;
    /// <summary>
    /// Parsed from DynamicConstants.TournamentUnlockCoinsJSON rather than from a staging string;
    /// its 'tournament_unlock_coins' object maps 'tournament_N' keys to costs.
    /// </summary>
    public JSONNode dynamic_tournament_unlock_coins;
    /// <summary>
    /// Parsed from DynamicConstants.TournamentMatchTargetRangesJSON; each top-level 'tournament_N'
    /// key holds an array of objects with 'minTarget' and 'maxTarget', one per fixture.
    /// </summary>
    public JSONNode dynamic_tournament_match_target_ranges;
    /// <summary>
    /// Parsed from DynamicConstants.DailyRewardsJSON; its 'dailyrewards' array becomes
    /// DynamicConstants.dailyRewards.
    /// </summary>
    public JSONNode dynamic_daily_rewards;

    /// <summary>
    /// Staging text for populateValues, by number: jsonstring is the store feed, 2 player names, 3
    /// opponent targets, 4 tournament economy, 5 team names and 6 daily challenges. Both loaders
    /// assign all six before populateValues parses them, so no text carries over from an earlier
    /// pass.
    /// </summary>
    string jsonstring;
    string jsonstring2;
    string jsonstring3;
    string jsonstring4;
    string jsonstring5;
    string jsonstring6;
    /// <summary>
    /// Rebuilt on every loadDailyChallenges call and handed to RefreshTodaysChallanges when a
    /// refresh is due; the picks themselves live in the static
    /// DailyChallengesUIHandler.todaysChallenges, not here.
    /// </summary>
    List<DailyChallengesUIHandler.DailyChallenge> dailyChallengesFromServer;

	// Use this for initialization
	void Start () {
	}
	
    /// <summary>
    /// This coroutine starts all eight requests at once, then waits on each in turn. Feeds 1, 3, 4,
    /// 5 and 6 fall back to a bundled resource on error. Feeds 7 and 8 keep the prior
    /// DynamicConstants value. isDynamicConstantsLoaded is set only after populateValues returns
    /// without throwing.
    /// </summary>
    IEnumerator LoadValuesOnline()
    {
        // The URLs are copied from DynamicConstants when the coroutine first runs, so changing
        // those fields afterwards does not redirect the requests created below.
        string URL = DynamicConstants.store_url;
        string URL2 = DynamicConstants.playernames_url;
        string URL3 = DynamicConstants.opponenttargets_url;
        string URL4 = DynamicConstants.tour_economy_url;
        string URL5 = DynamicConstants.teamnames_url;
        string URL6 = DynamicConstants.daily_challenges_url;
        string URL7 = DynamicConstants.tournament_unlock_coins_url;
        // Unlike the first six, the results of these two requests are written into
        // DynamicConstants rather than into this class's staging strings.
        string URL8 = DynamicConstants.tournament_match_target_ranges_url;

        // Only the daily challenges URL is logged; the other feeds show up in the log only through
        // the ERROR or loaded-text lines below, and the two tournament feeds log nothing when they
        // fail.
        Debug.Log("DC URL: " + URL6);

        // www2 is created but never awaited or read. Player names always come from the bundled
        // resource loaded just below.
        WWW www = new WWW(URL);
        WWW www2 = new WWW(URL2);
        // Each WWW begins downloading when it is constructed. Because every request is created
        // before the first yield, later yields often find their request already finished, and the
        // total wait tends toward the slowest feed rather than the sum of all of them.
        WWW www3 = new WWW(URL3);
        WWW www4 = new WWW(URL4);
        WWW www5 = new WWW(URL5);
        WWW www6 = new WWW(URL6);
        WWW www7 = new WWW(URL7);
        WWW www8 = new WWW(URL8);

        // If this bundled asset is missing, Resources.Load returns null and reading .text throws,
        // which ends the coroutine before any download is checked and leaves the loaded flag
        // unset.
        TextAsset txt2 = (TextAsset)Resources.Load("gc_dynamic_playernames", typeof(TextAsset));

        // Because this text comes from the bundle, the player names version is compared against
        // the bundled file, not the server.
        jsonstring2 = txt2.text;

        // Yielding a WWW suspends the coroutine until that request completes, whether it succeeds
        // or not; error and text are read only after this point.
        yield return www;

        // The first five checks test for null, while the daily challenge and tournament checks use
        // IsNullOrEmpty. Under the null check, an empty error string counts as a failure and
        // triggers the fallback.
        if (www.error == null)
        {
            Debug.Log("Loaded following JSON string" + www.text);
            // Success keeps the server text as it is, even if it is empty or malformed, because
            // the check looks only at the transport error and not at the content. The store
            // payload is also logged in full in every build, unlike the challenge and tournament
            // payloads below.
            jsonstring = www.text;
        }
        else
        {
            Debug.Log("ERROR: " + www.error);
            // Resources.Load takes a path relative to a Resources folder, without the file
            // extension, so the bundled file must keep this exact name for the fallback to work.
            TextAsset txt = (TextAsset)Resources.Load("gc_dynamic_store_values", typeof(TextAsset));
            jsonstring = txt.text;
        }

        // Awaiting in this fixed order does not change the result: each feed writes only its own
        // staging string, so a slow store request merely delays reading the others.
        yield return www3;

        if (www3.error == null)
        {
            Debug.Log("Loaded following JSON string" + www3.text);
            jsonstring3 = www3.text;
        }
        else
        {
            Debug.Log("ERROR: " + www3.error);
            // Each fallback replaces only its own feed, so one pass can mix sources, for example
            // server store prices with bundled opponent targets when only the targets request
            // failed.
            TextAsset txt = (TextAsset)Resources.Load("gc_dynamic_opponent_targets", typeof(TextAsset));
            jsonstring3 = txt.text;
        }

        // The tournament economy text goes to jsonstring4, which loadTournamentCoinValues reads
        // only when its version beats the stored one.
        yield return www4;

        if (www4.error == null)
        {
            Debug.Log("Loaded following JSON string" + www4.text);
            jsonstring4 = www4.text;
        }
        else
        {
            Debug.Log("ERROR: " + www4.error);
            TextAsset txt = (TextAsset)Resources.Load("gc_dynamic_tournament_economy", typeof(TextAsset));
            jsonstring4 = txt.text;
        }

        // Team names land in jsonstring5, the only source LoadTeamNames draws from.
        yield return www5;

        if (www5.error == null)
        {
            Debug.Log("Loaded following JSON string" + www5.text);
            jsonstring5 = www5.text;
        }
        else
        {
            Debug.Log("ERROR: " + www5.error);
            TextAsset txt = (TextAsset)Resources.Load("gc_dynamic_teamnames", typeof(TextAsset));
            jsonstring5 = txt.text;
        }

        // The challenges text supplies both the challenge list and the recorded
        // dynamicVersion_daily_challenges.
        yield return www6;

        if (string.IsNullOrEmpty(www6.error))
        {
            // The full daily challenges payload is logged only in development builds.
            if (UnityEngine.Debug.isDebugBuild)
            {
                Debug.Log("Loaded following daily challenges: " + www6.text);
            }
            jsonstring6 = www6.text;
        }
        else
        {
            Debug.Log("ERROR: " + www6.error);
            TextAsset txt = (TextAsset)Resources.Load("gc_dynamic_daily_challenges", typeof(TextAsset));
            // Because loadDailyChallenges rebuilds the list on every pass, a failed download means
            // any refresh due on this pass draws its picks from the bundled set.
            jsonstring6 = txt.text;
        }

        yield return www7;

        if (string.IsNullOrEmpty(www7.error))
        {
            if (UnityEngine.Debug.isDebugBuild)
            {
                Debug.Log("Loaded following Tourney unlock costs challenges: " + www7.text);
            }
            // Writing the static field is what lets populateValues see this download, because for
            // this feed it parses DynamicConstants rather than a staging string.
            DynamicConstants.TournamentUnlockCoinsJSON = www7.text;
        }

        yield return www8;

        if (string.IsNullOrEmpty(www8.error))
        {
            if (UnityEngine.Debug.isDebugBuild)
            {
                Debug.Log("Loaded following Tourney target ranges: " + www8.text);
            }
            // The same holds for the target ranges, which populateValues then copies onto every
            // fixture of the roster.
            DynamicConstants.TournamentMatchTargetRangesJSON = www8.text;
        }

        // By now all six staging strings hold text, either downloaded or bundled, since each check
        // assigns its string on both branches.
        populateValues();
        // This flag makes LoadDYN take the offline path on later calls, so the server is contacted
        // at most once per process.
        GameConstants.isDynamicConstantsLoaded = true;
    }

    /// <summary>
    /// Parses every staging string and DynamicConstants JSON field, then applies them in a fixed
    /// order: daily rewards, roster target ranges, roster unlock costs, daily challenges, the four
    /// version-gated feeds, and team names last. Each step runs only if every step before it
    /// returned, so a throw in the target ranges, say, leaves challenges, prefs and team names
    /// unchanged for that pass. When either tournament node is non-null, GameConstants.tournaMents
    /// must already be built, since a foreach over a null list throws.
    /// </summary>
    void populateValues()
    {
        // Each JSON.Parse call builds a new node tree, which replaces the node this field held
        // from any earlier pass.
        dynamic_store = JSON.Parse(jsonstring);
        dynamic_players = JSON.Parse(jsonstring2);
        dynamic_targets = JSON.Parse(jsonstring3);
        dynamic_tournamentcoins = JSON.Parse(jsonstring4);
        dynamic_teamnames = JSON.Parse(jsonstring5);
        dynamic_dailychallenges = JSON.Parse(jsonstring6);
        // The two tournament feeds only overwrite DynamicConstants when their download succeeds.
        // On failure they fall back to whatever those fields already held, not to a bundled
        // resource.
        dynamic_tournament_unlock_coins = JSON.Parse(DynamicConstants.TournamentUnlockCoinsJSON);
        dynamic_tournament_match_target_ranges = JSON.Parse(DynamicConstants.TournamentMatchTargetRangesJSON);
        // Unlike the other feeds, the daily rewards JSON is never downloaded here; it is parsed
        // straight from DynamicConstants.DailyRewardsJSON, so whatever value that field already
        // holds is what gets applied.
        dynamic_daily_rewards = JSON.Parse(DynamicConstants.DailyRewardsJSON);

        // When present, the rewards replace DynamicConstants.dailyRewards as a whole, in array
        // order. For example, ["10","20","50"] becomes {10, 20, 50}, and the array length follows
        // the feed.
        if (dynamic_daily_rewards != null)
        {
            // Every child of "dailyrewards" must be a plain integer string, because int.Parse
            // throws on anything else and the throw aborts the rest of populateValues, including
            // daily challenges and team names.
            DynamicConstants.dailyRewards = dynamic_daily_rewards["dailyrewards"].Childs.Select(v => int.Parse(v.Value)).ToArray();
        }

        // The target ranges are applied by walking GameConstants.tournaMents in list order. That
        // makes two assumptions: the roster must already be built, and the server's "tournament_N"
        // keys must count from 1 in that same order.
        if (dynamic_tournament_match_target_ranges != null)
        {
            int tournamentIndex = 0;
            int matchIndex = 0;
            foreach (TournamentInfo tourney in GameConstants.tournaMents)
            {
                tournamentIndex++;
                // Reset for each tournament because every 'tournament_N' array starts again at
                // entry 0.
                matchIndex = 0;
                // N is the 1-based position in the list, not TournamentInfo.index. So the first
                // tournament (index 0) reads "tournament_1".
                var tourneyTargetRanges = dynamic_tournament_match_target_ranges["tournament_" + tournamentIndex];
                // matchIndex runs across every stage of one tournament. For example, a tournament
                // with 3 group fixtures and 1 final reads entries 0..3, and the final is entry 3.
                // The server array must have one entry per fixture, in stage order.
                foreach (var fixtures in tourney.stageFixtures)
                {
                    // Walking stages first, then the fixtures within each stage, sets the
                    // flattening order. For index 7 that is six group fixtures, two semi-finals
                    // and then the final, which are entries 0 to 8.
                    foreach (var fixture in fixtures)
                    {
                        // These values overwrite the min/max targets hard-coded in
                        // CreateTourneyInfoXMLs. An entry that is missing or not numeric makes
                        // int.Parse throw.
                        fixture.minTarget = int.Parse(tourneyTargetRanges[matchIndex]["minTarget"].Value);
                        fixture.maxTarget = int.Parse(tourneyTargetRanges[matchIndex]["maxTarget"].Value);
                        // Advanced only after both targets are set. If parsing maxTarget throws,
                        // that fixture keeps its new minTarget with its old maxTarget, and every
                        // later fixture and tournament keeps whatever it held.
                        matchIndex++;
                    }
                }
            }
        }

        // This uses the same 1-based "tournament_N" numbering as the target ranges, here under the
        // "tournament_unlock_coins" object. It replaces the hard-coded unlockCost of each
        // tournament.
        if (dynamic_tournament_unlock_coins != null)
        {
            int tournamentIndex = 0;
            // Walks the same list order as the ranges above, so the k-th tournament in the roster
            // reads 'tournament_(k+1)' for both its cost and its targets.
            foreach (TournamentInfo tourney in GameConstants.tournaMents)
            {
                tournamentIndex++;
                // int.Parse takes the node's string form, so a JSON number 500 and the string
                // "500" both work. A value such as 1.5, or an empty value, throws and leaves later
                // tournaments with their current cost.
                tourney.unlockCost = int.Parse(dynamic_tournament_unlock_coins["tournament_unlock_coins"]["tournament_" + tournamentIndex].Value);
            }
        }
        // The daily challenges version is always recorded. Unlike the other feeds, it does not
        // gate loading: challenges are reloaded on every run.
        DynamicConstants.dynamicVersion_daily_challenges = dynamic_dailychallenges["version"].AsInt;

        // Challenges are loaded before the version-gated feeds, so a throw inside them also stops
        // player names, targets, coins, store prices and team names from being written.
        loadDailyChallenges();

        // Each feed below is written to prefs only when its version is strictly greater than the
        // stored one. Re-serving the same or a lower version leaves the saved values unchanged.
        if (dynamic_players["version"].AsInt > DynamicConstants.dynamicVersion_playernames)
        {
            // The version is raised before the write. If loadPlayerNames throws, the higher number
            // is already held in DynamicConstants, and while it stays there the same feed version
            // will not retry.
            DynamicConstants.dynamicVersion_playernames = dynamic_players["version"].AsInt;
            loadPlayerNames();
        }
        // For example, with a stored opponent targets version of 3, a feed version of 4 rewrites
        // all nine target tables, while a feed version of 3 or 2 leaves them untouched.
        if (dynamic_targets["version"].AsInt > DynamicConstants.dynamicVersion_opponenttargets)
        {
            DynamicConstants.dynamicVersion_opponenttargets = dynamic_targets["version"].AsInt;
            loadTargets();
        }
        // One economy version covers all six tournament coin tables and all three gully bet tables
        // at once.
        if (dynamic_tournamentcoins["version"].AsInt > DynamicConstants.dynamicVersion_tour_economy)
        {
            DynamicConstants.dynamicVersion_tour_economy = dynamic_tournamentcoins["version"].AsInt;
            loadTournamentCoinValues();
        }
        // One version number covers the whole store feed, so bats, balls, stumps, coin packs and
        // rematches are always rewritten together.
        if (dynamic_store["version"].AsInt > DynamicConstants.dynamicVersion_store)
        {
            DynamicConstants.dynamicVersion_store = dynamic_store["version"].AsInt;
            // The five store writers run in sequence. A throw partway leaves the earlier sections
            // written and the later ones not, with dynamicVersion_store already raised.
            loadBatDynamicValues();
            loadBallDynamicValues();
            loadStumpsDynamicValues();
            loadCoinsDynamicValues();
            loadRematchesDynamicValues();
        }
        Debug.Log("INSIDE TEAM NAMES 1");
        // Team names are rewritten and reshuffled on every call, whatever their version. As a
        // result, the opponents that CreateTourneyInfoXMLs reads from DOWNLOADED_TEAMS can change
        // between runs.
        LoadTeamNames();
    }

    /// <summary>
    /// This reparses only the six bundled files. The tournament feeds and daily rewards still parse
    /// whatever is currently in DynamicConstants, which may be the values downloaded earlier in
    /// this session.
    /// </summary>
    void LoadValuesOffline()
    {
        // These are the same resource names the online fallbacks use, so a failed download and an
        // offline start yield identical text for each of these six feeds.
        TextAsset txt = (TextAsset)Resources.Load("gc_dynamic_store_values", typeof(TextAsset));
        TextAsset txt2 = (TextAsset)Resources.Load("gc_dynamic_playernames", typeof(TextAsset));
        TextAsset txt3 = (TextAsset)Resources.Load("gc_dynamic_opponent_targets", typeof(TextAsset));
        TextAsset txt4 = (TextAsset)Resources.Load("gc_dynamic_tournament_economy", typeof(TextAsset));
        TextAsset txt5 = (TextAsset)Resources.Load("gc_dynamic_teamnames", typeof(TextAsset));
        TextAsset txt6 = (TextAsset)Resources.Load("gc_dynamic_daily_challenges", typeof(TextAsset));

        // The staging strings are overwritten wholesale, so any text downloaded on an earlier
        // online pass is discarded here.
        jsonstring = txt.text;
        jsonstring2 = txt2.text;
        jsonstring3 = txt3.text;
        jsonstring4 = txt4.text;
        jsonstring5 = txt5.text;
        jsonstring6 = txt6.text;


        // Runs synchronously, so everything is applied before this method returns; unlike the
        // online path, it never sets GameConstants.isDynamicConstantsLoaded.
        populateValues();
    }

    /// <summary>
    /// Exactly 50 entries are read from "teams". The roster later indexes teams[0]..teams[10], so
    /// the list must hold at least 11 names.
    /// </summary>
    void LoadTeamNames()
    {
        Debug.Log("INSIDE TEAM NAMES");
        List<string> teams = new List<string>();
        // Only 'teams' is read from this feed; any other key in it has no effect.
        var teamsJSON = dynamic_teamnames["teams"];
        // The count is fixed at 50, so any names at index 50 or beyond in the feed are never
        // saved.
        for (int i = 0; i < 50; i++)
        {
            // If the array has fewer than 50 items, the missing indexes yield empty SimpleJSON
            // nodes rather than throwing. Those slots get whatever string such a node converts to.
            teams.Add(teamsJSON[i]);
        }
        // Shuffling before saving means each run pairs different names with the fixed tournament
        // slots.
        teams.Shuffle();
        // The whole array replaces DOWNLOADED_TEAMS each time. CreateTourneyInfoXMLs reads names
        // back by position, so the order after shuffling decides which opponent fills each roster
        // slot.
        PlayerPrefsX.SetStringArray(PlayerPrefTerms.DOWNLOADED_TEAMS, teams.ToArray());
    }
    
    /// <summary>
    /// Each block reads a fixed number of matches keyed "1".."N-1" under the first array element.
    /// The counts are 14, 10, 16, 14, 10 and 16 for tournaments 1–6, and 15 for each gully bet
    /// table. A missing key yields 0 through AsInt instead of failing.
    /// </summary>
    void loadTournamentCoinValues()
    {

        // These two lists are reused by all six tournament blocks and cleared after each save.
        // Clearing does not touch saved data, because ToArray hands SetIntArray a separate array.
        List<int> win_coins = new List<int>();
        List<int> lose_coins = new List<int>();

        // Only the gully blocks use these three lists, one per bet tier.
        List<int> bet1_coins = new List<int>();
        List<int> bet2_coins = new List<int>();
        List<int> bet3_coins = new List<int>();
        // The server wraps each object in a one-element array, hence the repeated [0] before every
        // key lookup.
        var tournament1Coins = dynamic_tournamentcoins["tournamentcoins"]["tournament1"][0];
        // i runs from 1 to 14, and match i lands at array position i - 1, so match "1" becomes
        // index 0 and match "14" becomes index 13.
        for (int i = 1; i < 15; i++)
        {
            // Win and lose for one match are added in the same pass, so Win Coins[k] and Lose
            // Coins[k] always describe the same match.
            win_coins.Add(tournament1Coins[i.ToString()][0]["win"].AsInt);
            lose_coins.Add(tournament1Coins[i.ToString()][0]["lose"].AsInt);
        }
        // Readers find these tables by these exact key strings, spaces and capitals included;
        // renaming a key here leaves the old saved table in place under its former name.
        PlayerPrefsX.SetIntArray("Tournament 1 Win Coins", win_coins.ToArray());
        PlayerPrefsX.SetIntArray("Tournament 1 Lose Coins", lose_coins.ToArray());
        // Index 0 exists only because the loop above always adds 14 values.
        Debug.Log("TOURNAMENT 1 COINS" + PlayerPrefsX.GetIntArray("Tournament 1 Win Coins")[0]);
        // Cleared before the next tournament so each saved array holds only its own matches.
        // Without the clear, tournament 2 would save 24 entries: the 14 from tournament 1 followed
        // by its own 10.
        win_coins.Clear();
        lose_coins.Clear();
        // Keys here are 'tournament1' to 'tournament6', with no underscore, unlike the
        // 'tournament_N' keys of the range and unlock feeds.
        var tournament2Coins = dynamic_tournamentcoins["tournamentcoins"]["tournament2"][0];
        for (int i = 1; i < 11; i++)
        {
            win_coins.Add(tournament2Coins[i.ToString()][0]["win"].AsInt);
            lose_coins.Add(tournament2Coins[i.ToString()][0]["lose"].AsInt);
        }
        PlayerPrefsX.SetIntArray("Tournament 2 Win Coins", win_coins.ToArray());
        PlayerPrefsX.SetIntArray("Tournament 2 Lose Coins", lose_coins.ToArray());
        win_coins.Clear();
        lose_coins.Clear();
        var tournament3Coins = dynamic_tournamentcoins["tournamentcoins"]["tournament3"][0];
        // Sixteen matches, i = 1 to 16, saved at positions 0 to 15; tournament 6 uses the same
        // count.
        for (int i = 1; i < 17; i++)
        {
            win_coins.Add(tournament3Coins[i.ToString()][0]["win"].AsInt);
            lose_coins.Add(tournament3Coins[i.ToString()][0]["lose"].AsInt);
        }
        PlayerPrefsX.SetIntArray("Tournament 3 Win Coins", win_coins.ToArray());
        PlayerPrefsX.SetIntArray("Tournament 3 Lose Coins", lose_coins.ToArray());
        win_coins.Clear();
        lose_coins.Clear();
        var tournament4Coins = dynamic_tournamentcoins["tournamentcoins"]["tournament4"][0];
        for (int i = 1; i < 15; i++)
        {
            win_coins.Add(tournament4Coins[i.ToString()][0]["win"].AsInt);
            lose_coins.Add(tournament4Coins[i.ToString()][0]["lose"].AsInt);
        }
        PlayerPrefsX.SetIntArray("Tournament 4 Win Coins", win_coins.ToArray());
        PlayerPrefsX.SetIntArray("Tournament 4 Lose Coins", lose_coins.ToArray());
        Debug.Log("TOURNAMENT 4 COINS" + PlayerPrefsX.GetIntArray("Tournament 4 Win Coins")[0]);
        win_coins.Clear();
        lose_coins.Clear();
        var tournament5Coins = dynamic_tournamentcoins["tournamentcoins"]["tournament5"][0];
        for (int i = 1; i < 11; i++)
        {
            win_coins.Add(tournament5Coins[i.ToString()][0]["win"].AsInt);
            lose_coins.Add(tournament5Coins[i.ToString()][0]["lose"].AsInt);
        }
        PlayerPrefsX.SetIntArray("Tournament 5 Win Coins", win_coins.ToArray());
        PlayerPrefsX.SetIntArray("Tournament 5 Lose Coins", lose_coins.ToArray());
        win_coins.Clear();
        lose_coins.Clear();
        var tournament6Coins = dynamic_tournamentcoins["tournamentcoins"]["tournament6"][0];
        for (int i = 1; i < 17; i++)
        {
            win_coins.Add(tournament6Coins[i.ToString()][0]["win"].AsInt);
            lose_coins.Add(tournament6Coins[i.ToString()][0]["lose"].AsInt);
        }
        PlayerPrefsX.SetIntArray("Tournament 6 Win Coins", win_coins.ToArray());
        PlayerPrefsX.SetIntArray("Tournament 6 Lose Coins", lose_coins.ToArray());
        win_coins.Clear();
        lose_coins.Clear();
        // Gully tables carry three bet tiers per match instead of win and lose, so bet1[k],
        // bet2[k] and bet3[k] all belong to match k + 1.
        var gully1Bets = dynamic_tournamentcoins["gullybets"]["gully1"][0];
        for (int i = 1; i < 16; i++)
        {
            bet1_coins.Add(gully1Bets[i.ToString()][0]["bet1"].AsInt);
            bet2_coins.Add(gully1Bets[i.ToString()][0]["bet2"].AsInt);
            bet3_coins.Add(gully1Bets[i.ToString()][0]["bet3"].AsInt);
        }
        PlayerPrefsX.SetIntArray("Gully 1 Bet 1", bet1_coins.ToArray());
        PlayerPrefsX.SetIntArray("Gully 1 Bet 2", bet2_coins.ToArray());
        PlayerPrefsX.SetIntArray("Gully 1 Bet 3", bet3_coins.ToArray());
        bet1_coins.Clear();
        bet2_coins.Clear();
        bet3_coins.Clear();
        var gully2Bets = dynamic_tournamentcoins["gullybets"]["gully2"][0];
        for (int i = 1; i < 16; i++)
        {
            bet1_coins.Add(gully2Bets[i.ToString()][0]["bet1"].AsInt);
            bet2_coins.Add(gully2Bets[i.ToString()][0]["bet2"].AsInt);
            bet3_coins.Add(gully2Bets[i.ToString()][0]["bet3"].AsInt);
        }
        PlayerPrefsX.SetIntArray("Gully 2 Bet 1", bet1_coins.ToArray());
        PlayerPrefsX.SetIntArray("Gully 2 Bet 2", bet2_coins.ToArray());
        PlayerPrefsX.SetIntArray("Gully 2 Bet 3", bet3_coins.ToArray());
        bet1_coins.Clear();
        bet2_coins.Clear();
        bet3_coins.Clear();
        var gully3Bets = dynamic_tournamentcoins["gullybets"]["gully3"][0];
        for (int i = 1; i < 16; i++)
        {
            bet1_coins.Add(gully3Bets[i.ToString()][0]["bet1"].AsInt);
            bet2_coins.Add(gully3Bets[i.ToString()][0]["bet2"].AsInt);
            bet3_coins.Add(gully3Bets[i.ToString()][0]["bet3"].AsInt);
        }
        PlayerPrefsX.SetIntArray("Gully 3 Bet 1", bet1_coins.ToArray());
        PlayerPrefsX.SetIntArray("Gully 3 Bet 2", bet2_coins.ToArray());
        PlayerPrefsX.SetIntArray("Gully 3 Bet 3", bet3_coins.ToArray());
        bet1_coins.Clear();
        bet2_coins.Clear();
        bet3_coins.Clear();
    }

    /// <summary>
    /// Gully tables hold 15 matches. Tournament tables use the same counts as
    /// loadTournamentCoinValues: 14, 10, 16, 14, 10 and 16.
    /// </summary>
    void loadTargets()
    {
        // Reuses two lists across all nine tables the same way loadTournamentCoinValues does;
        // min_targets[k] and max_targets[k] hold the bounds for match k + 1 of one table.
        List<int> min_targets = new List<int>();
        List<int> max_targets = new List<int>();
        // This feed names its bounds 'minimum' and 'maximum', while the roster range feed uses
        // 'minTarget' and 'maxTarget'.
        var gully1Targets = dynamic_targets["opponentscores"]["gully1"][0];
        // Fifteen matches per gully table: i = 1 to 15, saved at positions 0 to 14.
        for (int i = 1; i < 16; i++)
        {
            
            // The match keys are the match numbers as strings, '1' to '15', not zero-based
            // positions.
            min_targets.Add(gully1Targets[i.ToString()][0]["minimum"].AsInt);
            max_targets.Add(gully1Targets[i.ToString()][0]["maximum"].AsInt);
        }
        PlayerPrefsX.SetIntArray("Gully 1 Min Targets", min_targets.ToArray());
        PlayerPrefsX.SetIntArray("Gully 1 Max Targets", max_targets.ToArray());
        min_targets.Clear();
        max_targets.Clear();
        var gully2Targets = dynamic_targets["opponentscores"]["gully2"][0];
        for (int i = 1; i < 16; i++)
        {

            min_targets.Add(gully2Targets[i.ToString()][0]["minimum"].AsInt);
            max_targets.Add(gully2Targets[i.ToString()][0]["maximum"].AsInt);
        }
        PlayerPrefsX.SetIntArray("Gully 2 Min Targets", min_targets.ToArray());
        PlayerPrefsX.SetIntArray("Gully 2 Max Targets", max_targets.ToArray());
        min_targets.Clear();
        max_targets.Clear();
        var gully3Targets = dynamic_targets["opponentscores"]["gully3"][0];
        for (int i = 1; i < 16; i++)
        {

            min_targets.Add(gully3Targets[i.ToString()][0]["minimum"].AsInt);
            max_targets.Add(gully3Targets[i.ToString()][0]["maximum"].AsInt);
        }
        PlayerPrefsX.SetIntArray("Gully 3 Min Targets", min_targets.ToArray());
        PlayerPrefsX.SetIntArray("Gully 3 Max Targets", max_targets.ToArray());
        min_targets.Clear();
        max_targets.Clear();
        // Tournament tables are written after the gully ones here, the reverse of
        // loadTournamentCoinValues. Since every table has its own key, the order does not change
        // what is saved.
        var tournament1Targets = dynamic_targets["opponentscores"]["tournament1"][0];
        for (int i = 1; i < 15; i++)
        {

            min_targets.Add(tournament1Targets[i.ToString()][0]["minimum"].AsInt);
            max_targets.Add(tournament1Targets[i.ToString()][0]["maximum"].AsInt);
        }
        PlayerPrefsX.SetIntArray("Tournament 1 Min Targets", min_targets.ToArray());
        PlayerPrefsX.SetIntArray("Tournament 1 Max Targets", max_targets.ToArray());
        min_targets.Clear();
        max_targets.Clear();
        var tournament2Targets = dynamic_targets["opponentscores"]["tournament2"][0];
        for (int i = 1; i < 11; i++)
        {

            min_targets.Add(tournament2Targets[i.ToString()][0]["minimum"].AsInt);
            max_targets.Add(tournament2Targets[i.ToString()][0]["maximum"].AsInt);
        }
        PlayerPrefsX.SetIntArray("Tournament 2 Min Targets", min_targets.ToArray());
        PlayerPrefsX.SetIntArray("Tournament 2 Max Targets", max_targets.ToArray());
        min_targets.Clear();
        max_targets.Clear();
        var tournament3Targets = dynamic_targets["opponentscores"]["tournament3"][0];
        for (int i = 1; i < 17; i++)
        {

            min_targets.Add(tournament3Targets[i.ToString()][0]["minimum"].AsInt);
            max_targets.Add(tournament3Targets[i.ToString()][0]["maximum"].AsInt);
        }
        PlayerPrefsX.SetIntArray("Tournament 3 Min Targets", min_targets.ToArray());
        PlayerPrefsX.SetIntArray("Tournament 3 Max Targets", max_targets.ToArray());
        min_targets.Clear();
        max_targets.Clear();
        var tournament4Targets = dynamic_targets["opponentscores"]["tournament4"][0];
        for (int i = 1; i < 15; i++)
        {

            min_targets.Add(tournament4Targets[i.ToString()][0]["minimum"].AsInt);
            max_targets.Add(tournament4Targets[i.ToString()][0]["maximum"].AsInt);
        }
        PlayerPrefsX.SetIntArray("Tournament 4 Min Targets", min_targets.ToArray());
        PlayerPrefsX.SetIntArray("Tournament 4 Max Targets", max_targets.ToArray());
        min_targets.Clear();
        max_targets.Clear();
        var tournament5Targets = dynamic_targets["opponentscores"]["tournament5"][0];
        for (int i = 1; i < 11; i++)
        {

            min_targets.Add(tournament5Targets[i.ToString()][0]["minimum"].AsInt);
            max_targets.Add(tournament5Targets[i.ToString()][0]["maximum"].AsInt);
        }
        PlayerPrefsX.SetIntArray("Tournament 5 Min Targets", min_targets.ToArray());
        PlayerPrefsX.SetIntArray("Tournament 5 Max Targets", max_targets.ToArray());
        min_targets.Clear();
        max_targets.Clear();
        var tournament6Targets = dynamic_targets["opponentscores"]["tournament6"][0];
        for (int i = 1; i < 17; i++)
        {

            min_targets.Add(tournament6Targets[i.ToString()][0]["minimum"].AsInt);
            max_targets.Add(tournament6Targets[i.ToString()][0]["maximum"].AsInt);
        }
        PlayerPrefsX.SetIntArray("Tournament 6 Min Targets", min_targets.ToArray());
        PlayerPrefsX.SetIntArray("Tournament 6 Max Targets", max_targets.ToArray());
        min_targets.Clear();
        max_targets.Clear();
    }
    /// <summary>
    /// Only the first five boys' and girls' names are kept, whatever the array length.
    /// </summary>
    void loadPlayerNames()
    {
        var boys_names = dynamic_players["boys"].AsArray;
        var girls_names = dynamic_players["girls"].AsArray;
        // This throws if the "boys" array is empty, because the cast needs a real value at index
        // 0.
        Debug.Log("BOYS NAME" + (string)boys_names[0]);
        // Both arrays have five fixed slots and the feed's length is not checked, so the feed must
        // supply at least five names of each kind for every slot to hold a name from it.
        string[] boysnames = new string[5];
        string[] girlsnames = new string[5];

        // Source and target both use indexes 0 to 4, so the first five names keep their feed
        // order.
        for (int i = 0; i < 5; i++)
        {
            boysnames[i] = boys_names[i];
            girlsnames[i] = girls_names[i];
        }

        // Saved under PlayerPrefTerms keys, replacing any earlier five-name lists.
        PlayerPrefsX.SetStringArray(PlayerPrefTerms.PLAYER_NAMES_BOYS, boysnames);
        PlayerPrefsX.SetStringArray(PlayerPrefTerms.PLAYER_NAMES_GIRLS, girlsnames);
    }

    /// <summary>
    /// Challenges are always rebuilt from the feed. Today's picks are redrawn only if no refresh
    /// time is saved or at least one whole day has passed. Otherwise, the previous picks are
    /// restored from prefs.
    /// </summary>
    void loadDailyChallenges()
    {
        // A new list on each call, so challenges from an earlier pass are dropped rather than
        // merged with the new feed.
        dailyChallengesFromServer = new List<DailyChallengesUIHandler.DailyChallenge>();
        var daily_challenges = dynamic_dailychallenges["daily_challenges"].AsArray;
        foreach (var t in daily_challenges.Childs)
        {
            // Each JSON child is re-serialised and handed to JsonUtility, so its field names must
            // match the DailyChallenge fields exactly.
            var daily_challenge = JsonUtility.FromJson<DailyChallengesUIHandler.DailyChallenge>(t.ToString());
            Debug.Log("DDDDDDDDDDDDDDDDDDDD: "  + daily_challenge.difficulty);
            // Every child is kept whatever its difficulty; filtering happens only when a refresh
            // is drawn.
            dailyChallengesFromServer.Add(daily_challenge);
        }

        // GetString returns an empty string when the key is absent, which sends a first run to the
        // refresh branch. The key is a literal here but is written through
        // PlayerPrefTerms.DAILY_CHALLENGES_REFRESHED_ON in RefreshTodaysChallanges, so the two
        // must keep naming the same key.
        string daily_challenges_refreshed_at = PlayerPrefs.GetString("DAILY_CHALLENGES_REFRESHED_ON");
        if (string.IsNullOrEmpty(daily_challenges_refreshed_at))
        {
            Debug.Log("Today's challenges were not saved before this");
            RefreshTodaysChallanges(dailyChallengesFromServer);
        }
        else
        {
            // The stored value is DateTime ticks as a string. A non-numeric value makes long.Parse
            // throw.
            System.DateTime challengeDate = new System.DateTime(long.Parse(daily_challenges_refreshed_at));
            // .Days truncates the elapsed time. For example, 23 hours gives 0, so no refresh
            // happens, and 25 hours gives 1. This is measured in elapsed days, not by calendar
            // date.
            int daysSinceChallenge = System.DateTime.UtcNow.Subtract(challengeDate).Days;
            Debug.Log("Today's challenges were refreshed " + daysSinceChallenge + " days ago");
            // A negative count also falls to the prefs branch. That happens when the stored time
            // lies ahead of the current clock, so picks are not redrawn until a full day past the
            // stored time.
            if (daysSinceChallenge >= 1)
            {
                RefreshTodaysChallanges(dailyChallengesFromServer);
            }
            else
            {
                Debug.Log("No need to update the daily challenges yet. Loading from Prefs");
                // This path ignores dailyChallengesFromServer, so edits to the challenge feed show
                // up only at the next refresh.
                DailyChallengesUIHandler.LoadFromPrefs();
            }
        }
    }

    /// <summary>
    /// One challenge is drawn per difficulty. Difficulty matching is exact and case-sensitive on
    /// "easy", "medium" and "hard". Each group needs at least one entry, or indexing an empty list
    /// throws.
    /// </summary>
    private static void RefreshTodaysChallanges(List<DailyChallengesUIHandler.DailyChallenge> dailyChallengesFromServer)
    {
        // For example, five easy, three medium and two hard entries give lists of 5, 3 and 2, and
        // the picks then come from Random.Range(0, 5), Random.Range(0, 3) and Random.Range(0, 2).
        var dc_easy_filtered = dailyChallengesFromServer.Where(dc => dc.difficulty == "easy").ToList();
        var dc_medium_filtered = dailyChallengesFromServer.Where(dc => dc.difficulty == "medium").ToList();
        var dc_hard_filtered = dailyChallengesFromServer.Where(dc => dc.difficulty == "hard").ToList();

        // A fresh list replaces the static one, so positions 0, 1 and 2 hold the easy, medium and
        // hard picks in that order.
        DailyChallengesUIHandler.todaysChallenges = new List<DailyChallengesUIHandler.DailyChallenge>();
        // Random.Range with integer arguments excludes the maximum, so every element of the list
        // can be picked, including the last.
        DailyChallengesUIHandler.todaysChallenges.Add(dc_easy_filtered[UnityEngine.Random.Range(0, dc_easy_filtered.Count)]);
        DailyChallengesUIHandler.todaysChallenges.Add(dc_medium_filtered[UnityEngine.Random.Range(0, dc_medium_filtered.Count)]);
        DailyChallengesUIHandler.todaysChallenges.Add(dc_hard_filtered[UnityEngine.Random.Range(0, dc_hard_filtered.Count)]);

        // Both counters are zeroed when new challenges are drawn, so progress never carries over
        // to a new set.
        DailyChallengesUIHandler.NPC_HIT_COUNT = 0;
        DailyChallengesUIHandler.RUNS_SCORED = 0;
        // Stored as UTC ticks to match DateTime.UtcNow in loadDailyChallenges. The DateTime
        // rebuilt there from ticks has no UTC kind, but subtraction works on raw ticks, so the
        // elapsed time stays correct.
        PlayerPrefs.SetString(PlayerPrefTerms.DAILY_CHALLENGES_REFRESHED_ON, System.DateTime.UtcNow.Ticks.ToString());
        DailyChallengesUIHandler.SaveToPrefs();
    }

    /// <summary>
    /// Store items start at index 2: bats 2–6, balls 2–5 and stumps 2–4. Item 1 gets no price or
    /// requirement from the server.
    /// </summary>
    void loadBatDynamicValues()
    {
        // Keys combine item kind, number and field. Bat 3, for example, writes 'bat3Coins',
        // 'bat3Fours' and 'bat3Sixes' from the 'bat3' entry's price, foursrequired and
        // sixesrequired.
        var bats = dynamic_store["store"]["bats"][0];
        for (int i = 2; i < 7; i++)
        {
            PlayerPrefs.SetInt("bat"+i+"Coins", bats["bat"+i][0]["price"].AsInt);
            PlayerPrefs.SetInt("bat" + i + "Fours", bats["bat" + i][0]["foursrequired"].AsInt);
            PlayerPrefs.SetInt("bat" + i + "Sixes", bats["bat" + i][0]["sixesrequired"].AsInt);
        }
        
    }
    void loadBallDynamicValues()
    {
        // Balls follow the same scheme, giving keys such as 'ball5Coins' from the 'ball5' entry.
        var balls = dynamic_store["store"]["balls"][0];
        for (int i = 2; i < 6; i++)
        {
            PlayerPrefs.SetInt("ball" + i + "Coins", balls["ball" + i][0]["price"].AsInt);
            PlayerPrefs.SetInt("ball" + i + "Fours", balls["ball" + i][0]["foursrequired"].AsInt);
            PlayerPrefs.SetInt("ball" + i + "Sixes", balls["ball" + i][0]["sixesrequired"].AsInt);
        }
    }

    void loadStumpsDynamicValues()
    {
        // Stumps use the plural 'stumps' in both the JSON key and the pref key, for example
        // 'stumps4Sixes'.
        var stumps = dynamic_store["store"]["stumps"][0];
        for (int i = 2; i < 5; i++)
        {
            PlayerPrefs.SetInt("stumps" + i + "Coins", stumps["stumps" + i][0]["price"].AsInt);
            PlayerPrefs.SetInt("stumps" + i + "Fours", stumps["stumps" + i][0]["foursrequired"].AsInt);
            PlayerPrefs.SetInt("stumps" + i + "Sixes", stumps["stumps" + i][0]["sixesrequired"].AsInt);
        }
    }

    /// <summary>
    /// Coin packs 1–5 store only a value. Rematches 1–5 store both a price and a value.
    /// </summary>
    void loadCoinsDynamicValues()
    {
        // Pack 1 writes 'coins1Value' and pack 5 writes 'coins5Value'.
        var coins = dynamic_store["store"]["coins"][0];
        for (int i = 1; i < 6; i++)
        {
            PlayerPrefs.SetInt("coins" + i + "Value", coins["coins" + i][0]["value"].AsInt);
        }
    }

    void loadRematchesDynamicValues()
    {
        var rematches = dynamic_store["store"]["rematches"][0];
        // Rematch tiers 1 to 5 cover the same range as the coin packs.
        for (int i = 1; i < 6; i++)
        {
            // The JSON key is "rematches"+i, while the pref key is "rematch"+i, singular. Keep
            // both names if either is renamed.
            PlayerPrefs.SetInt("rematch" + i + "Coins", rematches["rematches" + i][0]["price"].AsInt);
            PlayerPrefs.SetInt("rematch" + i + "Value", rematches["rematches" + i][0]["value"].AsInt);
        }
    }

    /// <summary>
    /// The download happens only on the first call in a process, and only with network
    /// reachability. Without a connection, or on later calls, the bundled copies are used.
    /// </summary>
    void LoadDYN()
    {
        Debug.Log("IS DYN Loaded: " + GameConstants.isDynamicConstantsLoaded);
        // The flag is static on GameConstants, so it outlives this component: any later LoadDYN in
        // the same process, on this or another instance, takes the offline path.
        if (!GameConstants.isDynamicConstantsLoaded)
        {
            // Reachability only means some route exists. Failed requests are handled per feed
            // inside LoadValuesOnline.
            if (Application.internetReachability != NetworkReachability.NotReachable)
            {
                // StartCoroutine returns at the coroutine's first yield, so LoadDYN returns before
                // any downloaded value is applied; those values arrive in a later frame.
                StartCoroutine(LoadValuesOnline());
            }
            else
            {
                // Without reachability, the bundled feeds are applied at once and the flag stays
                // unset, so a later call may try the download again.
                LoadValuesOffline();
            }
        }
        else
        {
            // On later calls the bundled copies are applied again. Versioned prefs written from a
            // higher server version survive while DynamicConstants holds that version, because a
            // lower bundled version does not pass the gate, but team names and the challenge list
            // are rebuilt from the bundle.
            LoadValuesOffline();
        }
    }

    /// <summary>
    /// This builds the fixed roster of 15 tournaments, indexes 0–14. The list order is what
    /// populateValues uses to match the server's "tournament_N" keys, so appending or reordering
    /// entries shifts every later mapping.
    /// </summary>
    private static void CreateTourneyInfoXMLs()
    {
        // DOWNLOADED_TEAMS must already hold at least 11 names, since teams[10] is read below.
        // LoadTeamNames is what writes them.
        var teams = PlayerPrefsX.GetStringArray(PlayerPrefTerms.DOWNLOADED_TEAMS);


        //players have the option to play ICU Cup
        GameConstants.tournaMents = new List<TournamentInfo>();
        // Team slot 0 has an empty name in every tournament, and only fixtures that include team 0
        // carry win and lose coins.
        GameConstants.tournaMents.Add(new TournamentInfo()
        {
            index = 0,
            status = TourneyStatus.Unlocked,
            name = "ICU Cup",
            unlockCost = 0,
            reward = 100,
            stageNames = new string[] { "" },
            teams = new List<TeamDetails>() {
                                new TeamDetails("", 0, 0),
                                new TeamDetails(teams[0], 0, 0)
                            },
            stageFixtures = new List<List<Fixture>>() {
                new List<Fixture>() {
                    // Every minTarget and maxTarget here is a default that populateValues replaces
                    // whenever the server's range feed parses.
                    new Fixture() {minTarget = 10, maxTarget = 16, team1Index = 0, team2Index = 1, winRewardCoins = 20, loseRewardCoins = 5 },
                    new Fixture() {minTarget = 10, maxTarget = 16, team1Index = 0, team2Index = 1, winRewardCoins = 20, loseRewardCoins = 5 },
                    new Fixture() {minTarget = 10, maxTarget = 16, team1Index = 0, team2Index = 1, winRewardCoins = 50, loseRewardCoins = 10 }
                }
            }
        }
        );

        // Single-stage tournaments like this one have three player fixtures, so 'tournament_2' in
        // the range feed needs entries 0 to 2. Its unlockCost of 100 is likewise a default that
        // 'tournament_2' in the unlock feed replaces.
        GameConstants.tournaMents.Add(new TournamentInfo()
        {
            index = 1,
            status = TourneyStatus.Locked,
            name = "Gully ki shaan Cup",
            unlockCost = 100,
            reward = 200,
            stageNames = new string[] { "" },
            teams = new List<TeamDetails>() {
                                new TeamDetails("", 0, 0),
                                new TeamDetails(teams[1], 0, 0)
                            },
            stageFixtures = new List<List<Fixture>>() {
                new List<Fixture>() {
                    // The third fixture pays the most, here 100/25 against 40/10, the same shape
                    // as indexes 0 and 2.
                    new Fixture() {minTarget = 15, maxTarget = 21, team1Index = 0, team2Index = 1, winRewardCoins = 40, loseRewardCoins = 10 },
                    new Fixture() {minTarget = 15, maxTarget = 21, team1Index = 0, team2Index = 1, winRewardCoins = 40, loseRewardCoins = 10 },
                    new Fixture() {minTarget = 15, maxTarget = 21, team1Index = 0, team2Index = 1, winRewardCoins = 100, loseRewardCoins = 25 }
                }
            }
        }
        );

        // Each of the first three tournaments draws a different single opponent: teams[0],
        // teams[1] and teams[2].
        GameConstants.tournaMents.Add(new TournamentInfo()
        {
            index = 2,
            status = TourneyStatus.Locked,
            name = "Chota Master Cup",
            unlockCost = 200,
            reward = 400,
            stageNames = new string[] { "" },
            teams = new List<TeamDetails>() {
                                new TeamDetails("", 0, 0),
                                new TeamDetails(teams[2], 0, 0)
                            },
            stageFixtures = new List<List<Fixture>>() {
                new List<Fixture>() {
                    // This final fixture pays 200/50, the largest single reward among the first
                    // three tournaments.
                    new Fixture() {minTarget = 20, maxTarget = 26, team1Index = 0, team2Index = 1, winRewardCoins = 80, loseRewardCoins = 20 },
                    new Fixture() {minTarget = 20, maxTarget = 26, team1Index = 0, team2Index = 1, winRewardCoins = 80, loseRewardCoins = 20 },
                    new Fixture() {minTarget = 20, maxTarget = 26, team1Index = 0, team2Index = 1, winRewardCoins = 200, loseRewardCoins = 50 }
                }
            }
        }
        );

        // Its opponents teams[0] and teams[1] are the same names used by indexes 0 and 1, since
        // every roster slot draws from one shared list.
        GameConstants.tournaMents.Add(new TournamentInfo()
        {
            index = 3,
            status = TourneyStatus.Locked,
            name = "1 No. Khiladi Cup",
            unlockCost = 400,
            reward = 800,
            stageNames = new string[] { "", "Finals" },
            teams = new List<TeamDetails>() {
                                new TeamDetails("", 0, 0),
                                new TeamDetails(teams[0], 0, 0),
                                new TeamDetails(teams[1], 0, 0)
                            },
            stageFixtures = new List<List<Fixture>>() {
                new List<Fixture>() {
                    // AI-versus-AI fixtures set no reward coins, so those fields keep the Fixture
                    // defaults.
                    new Fixture() {minTarget = 20, maxTarget = 26, team1Index = 0, team2Index = 1, winRewardCoins = 100, loseRewardCoins = 25 },
                    new Fixture() {minTarget = 20, maxTarget = 26, team1Index = 1, team2Index = 2},
                    new Fixture() {minTarget = 20, maxTarget = 26, team1Index = 0, team2Index = 2, winRewardCoins = 100, loseRewardCoins = 25 },
                },
                new List<Fixture>() {
                    new Fixture() {minTarget = 25, maxTarget = 31, isIndirect = true, team1Rank = 1, team2Rank = 2, winRewardCoins = 200, loseRewardCoins = 50 }
                }
            }
        }
        );

        // The last fixture sets isIndirect and ranks instead of team indexes; 'tournament_5' needs
        // four range entries, with the final as the last one.
        GameConstants.tournaMents.Add(new TournamentInfo()
        {
            index = 4,
            status = TourneyStatus.Locked,
            name = "Bambai ki shaan Cup",
            unlockCost = 600,
            reward = 1000,
            stageNames = new string[] { "", "Finals" },
            teams = new List<TeamDetails>() {
                                new TeamDetails("", 0, 0),
                                new TeamDetails(teams[2], 0, 0),
                                new TeamDetails(teams[3], 0, 0)
                            },
            stageFixtures = new List<List<Fixture>>() {
                new List<Fixture>() {
                    new Fixture() {minTarget = 25, maxTarget = 31, team1Index = 0, team2Index = 1, winRewardCoins = 100, loseRewardCoins = 25 },
                    new Fixture() {minTarget = 25, maxTarget = 31, team1Index = 1, team2Index = 2},
                    new Fixture() {minTarget = 25, maxTarget = 31, team1Index = 0, team2Index = 2, winRewardCoins = 100, loseRewardCoins = 25 },
                },
                new List<Fixture>() {
                    new Fixture() {minTarget = 30, maxTarget = 36, isIndirect = true, team1Rank = 1, team2Rank = 2, winRewardCoins = 300, loseRewardCoins = 75 }
                }
            }
        }
        );

        // Three teams meet twice each, giving six group fixtures, four of which include team 0
        // (positions 0, 1, 3 and 4). With the final, that makes seven range entries under
        // 'tournament_6'.
        GameConstants.tournaMents.Add(new TournamentInfo()
        {
            index = 5,
            status = TourneyStatus.Locked,
            name = "Angrezon ke zamaane ka Cup",
            unlockCost = 900,
            reward = 1300,
            stageNames = new string[] { "", "Finals" },
            teams = new List<TeamDetails>() {
                                new TeamDetails("", 0, 0),
                                new TeamDetails(teams[4], 0, 0),
                                new TeamDetails(teams[5], 0, 0)
                            },
            stageFixtures = new List<List<Fixture>>() {
                new List<Fixture>() {
                    new Fixture() {minTarget = 25, maxTarget = 31, team1Index = 0, team2Index = 1, winRewardCoins = 100, loseRewardCoins = 25 },
                    new Fixture() {minTarget = 25, maxTarget = 31, team1Index = 0, team2Index = 2, winRewardCoins = 100, loseRewardCoins = 25 },
                    new Fixture() {minTarget = 25, maxTarget = 31, team1Index = 1, team2Index = 2},
                    new Fixture() {minTarget = 25, maxTarget = 31, team1Index = 0, team2Index = 1, winRewardCoins = 100, loseRewardCoins = 25 },
                    new Fixture() {minTarget = 25, maxTarget = 31, team1Index = 0, team2Index = 2, winRewardCoins = 100, loseRewardCoins = 25 },
                    new Fixture() {minTarget = 25, maxTarget = 31, team1Index = 1, team2Index = 2},
                },
                new List<Fixture>() {
                    new Fixture() {minTarget = 30, maxTarget = 36, isIndirect = true, team1Rank = 1, team2Rank = 2, winRewardCoins = 500, loseRewardCoins = 125 }
                }
            }
        }
        );

        // Same shape as index 5, with opponents teams[6] and teams[7] and a 30 to 36 group range.
        GameConstants.tournaMents.Add(new TournamentInfo()
        {
            index = 6,
            status = TourneyStatus.Locked,
            name = "Bada mushkil Cup",
            unlockCost = 1200,
            reward = 1800,
            stageNames = new string[] { "", "Finals" },
            teams = new List<TeamDetails>() {
                                new TeamDetails("", 0, 0),
                                new TeamDetails(teams[6], 0, 0),
                                new TeamDetails(teams[7], 0, 0)
                            },
            stageFixtures = new List<List<Fixture>>() {
                new List<Fixture>() {
                    // The four fixtures with team 0 pay 150/30 each, against 100/25 in index 5.
                    new Fixture() {minTarget = 30, maxTarget = 36, team1Index = 0, team2Index = 1, winRewardCoins = 150, loseRewardCoins = 30 },
                    new Fixture() {minTarget = 30, maxTarget = 36, team1Index = 0, team2Index = 2, winRewardCoins = 150, loseRewardCoins = 30 },
                    new Fixture() {minTarget = 30, maxTarget = 36, team1Index = 1, team2Index = 2},
                    new Fixture() {minTarget = 30, maxTarget = 36, team1Index = 0, team2Index = 1, winRewardCoins = 150, loseRewardCoins = 30 },
                    new Fixture() {minTarget = 30, maxTarget = 36, team1Index = 0, team2Index = 2, winRewardCoins = 150, loseRewardCoins = 30 },
                    new Fixture() {minTarget = 30, maxTarget = 36, team1Index = 1, team2Index = 2},
                },
                new List<Fixture>() {
                    new Fixture() {minTarget = 35, maxTarget = 41, isIndirect = true, team1Rank = 1, team2Rank = 2, winRewardCoins = 600, loseRewardCoins = 150 }
                }
            }
        }
        );

        // Group-stage tournaments tag each team with "A" or "B". Knockout fixtures then pick by
        // rank within a group: A1 v B2 and B1 v A2.
        GameConstants.tournaMents.Add(new TournamentInfo()
        {
            index = 7,
            status = TourneyStatus.Locked,
            name = "Mr. India Cup",
            unlockCost = 1500,
            reward = 2000,
            stageNames = new string[] { "", "Semi Finals", "Finals" },
            teams = new List<TeamDetails>() {
                                new TeamDetails("", 0, 0, "A"),
                                new TeamDetails(teams[0], 0, 0, "A"),
                                new TeamDetails(teams[1], 0, 0, "A"),
                                new TeamDetails(teams[2], 0, 0, "B"),
                                new TeamDetails(teams[3], 0, 0, "B"),
                                new TeamDetails(teams[4], 0, 0, "B")
                            },
            stageFixtures = new List<List<Fixture>>() {
                new List<Fixture>() {
                    // Group A (slots 0 to 2) includes team 0 and plays three fixtures, and group B
                    // (slots 3 to 5) plays three without it. With two semi-finals and a final,
                    // 'tournament_8' needs 6 + 2 + 1 = 9 range entries.
                    new Fixture() {minTarget = 30, maxTarget = 36, team1Index = 0, team2Index = 1, winRewardCoins = 300, loseRewardCoins = 75 },
                    new Fixture() {minTarget = 30, maxTarget = 36, team1Index = 1, team2Index = 2},
                    new Fixture() {minTarget = 30, maxTarget = 36, team1Index = 0, team2Index = 2, winRewardCoins = 300, loseRewardCoins = 75 },
                    new Fixture() {minTarget = 30, maxTarget = 36, team1Index = 3, team2Index = 4},
                    new Fixture() {minTarget = 30, maxTarget = 36, team1Index = 4, team2Index = 5},
                    new Fixture() {minTarget = 30, maxTarget = 36, team1Index = 5, team2Index = 3},
                },
                new List<Fixture>() {
                    new Fixture() {minTarget = 35, maxTarget = 41, isIndirect = true, team1Rank = 1, team1Group = "A", team2Rank = 2, team2Group = "B", winRewardCoins = 500, loseRewardCoins = 125 },
                    new Fixture() {minTarget = 35, maxTarget = 41, isIndirect = true, team1Rank = 1, team1Group = "B", team2Rank = 2, team2Group = "A", winRewardCoins = 500, loseRewardCoins = 125 }
                },
                new List<Fixture>() {
                    new Fixture() {minTarget = 40, maxTarget = 45, isIndirect = true, team1Rank = 1, team2Rank = 2, winRewardCoins = 600, loseRewardCoins = 150 }
                }
            }
        }
        );

        // Six group fixtures, six indirect 'Super 4' fixtures and a final make 13 range entries
        // under 'tournament_9'.
        GameConstants.tournaMents.Add(new TournamentInfo()
        {
            index = 8,
            status = TourneyStatus.Locked,
            name = "Bad Luck Kharaab Hai Cup",
            unlockCost = 1900,
            reward = 2800,
            stageNames = new string[] { "", "Super 4", "Finals" },
            teams = new List<TeamDetails>() {
                                new TeamDetails("", 0, 0, "A"),
                                new TeamDetails(teams[0], 0, 0, "A"),
                                new TeamDetails(teams[1], 0, 0, "A"),
                                new TeamDetails(teams[2], 0, 0, "B"),
                                new TeamDetails(teams[3], 0, 0, "B"),
                                new TeamDetails(teams[4], 0, 0, "B")
                            },
            stageFixtures = new List<List<Fixture>>() {
                new List<Fixture>() {
                    // Only the two group fixtures that include team 0 carry coins here, 300/75
                    // each.
                    new Fixture() {minTarget = 35, maxTarget = 41, team1Index = 0, team2Index = 1, winRewardCoins = 300, loseRewardCoins = 75 },
                    new Fixture() {minTarget = 35, maxTarget = 41, team1Index = 1, team2Index = 2},
                    new Fixture() {minTarget = 35, maxTarget = 41, team1Index = 0, team2Index = 2, winRewardCoins = 300, loseRewardCoins = 75 },
                    new Fixture() {minTarget = 35, maxTarget = 41, team1Index = 3, team2Index = 4},
                    new Fixture() {minTarget = 35, maxTarget = 41, team1Index = 4, team2Index = 5},
                    new Fixture() {minTarget = 35, maxTarget = 41, team1Index = 5, team2Index = 3},
                },
                new List<Fixture>() {
                    new Fixture() {minTarget = 40, maxTarget = 45, isIndirect = true, team1Rank = 1, team1Group = "A", team2Rank = 2, team2Group = "B", winRewardCoins = 350, loseRewardCoins = 80 },
                    new Fixture() {minTarget = 40, maxTarget = 45, isIndirect = true, team1Rank = 1, team1Group = "B", team2Rank = 2, team2Group = "A", winRewardCoins = 350, loseRewardCoins = 80 },
                    new Fixture() {minTarget = 40, maxTarget = 45, isIndirect = true, team1Rank = 1, team1Group = "A", team2Rank = 1, team2Group = "B", winRewardCoins = 350, loseRewardCoins = 80 },
                    new Fixture() {minTarget = 40, maxTarget = 45, isIndirect = true, team1Rank = 2, team1Group = "A", team2Rank = 2, team2Group = "B", winRewardCoins = 350, loseRewardCoins = 80 },
                    new Fixture() {minTarget = 40, maxTarget = 45, isIndirect = true, team1Rank = 2, team1Group = "A", team2Rank = 1, team2Group = "A", winRewardCoins = 350, loseRewardCoins = 80 },
                    new Fixture() {minTarget = 40, maxTarget = 45, isIndirect = true, team1Rank = 1, team1Group = "B", team2Rank = 2, team2Group = "B", winRewardCoins = 350, loseRewardCoins = 80 }
                },
                new List<Fixture>() {
                    new Fixture() {minTarget = 45, maxTarget = 51, isIndirect = true, team1Rank = 1, team2Rank = 2, winRewardCoins = 500, loseRewardCoins = 125 }
                }
            }
        }
        );

        // Same shape as index 8 but with teams[5] to teams[9], so 'tournament_10' also needs 13
        // range entries.
        GameConstants.tournaMents.Add(new TournamentInfo()
        {
            index = 9,
            status = TourneyStatus.Locked,
            name = "Bus, Train aur Gully Cup",
            unlockCost = 2300,
            reward = 3100,
            stageNames = new string[] { "", "Super 4", "Finals" },
            teams = new List<TeamDetails>() {
                                new TeamDetails("", 0, 0, "A"),
                                new TeamDetails(teams[5], 0, 0, "A"),
                                new TeamDetails(teams[6], 0, 0, "A"),
                                new TeamDetails(teams[7], 0, 0, "B"),
                                new TeamDetails(teams[8], 0, 0, "B"),
                                new TeamDetails(teams[9], 0, 0, "B")
                            },
            stageFixtures = new List<List<Fixture>>() {
                new List<Fixture>() {
                    new Fixture() {minTarget = 35, maxTarget = 41, team1Index = 0, team2Index = 1, winRewardCoins = 350, loseRewardCoins = 80 },
                    new Fixture() {minTarget = 35, maxTarget = 41, team1Index = 1, team2Index = 2},
                    new Fixture() {minTarget = 35, maxTarget = 41, team1Index = 0, team2Index = 2, winRewardCoins = 350, loseRewardCoins = 80 },
                    new Fixture() {minTarget = 35, maxTarget = 41, team1Index = 3, team2Index = 4},
                    new Fixture() {minTarget = 35, maxTarget = 41, team1Index = 4, team2Index = 5},
                    new Fixture() {minTarget = 35, maxTarget = 41, team1Index = 5, team2Index = 3},
                },
                new List<Fixture>() {
                    new Fixture() {minTarget = 40, maxTarget = 45, isIndirect = true, team1Rank = 1, team1Group = "A", team2Rank = 2, team2Group = "B", winRewardCoins = 450, loseRewardCoins = 110 },
                    new Fixture() {minTarget = 40, maxTarget = 45, isIndirect = true, team1Rank = 1, team1Group = "B", team2Rank = 2, team2Group = "A", winRewardCoins = 450, loseRewardCoins = 110 },
                    new Fixture() {minTarget = 40, maxTarget = 45, isIndirect = true, team1Rank = 1, team1Group = "A", team2Rank = 1, team2Group = "B", winRewardCoins = 450, loseRewardCoins = 110 },
                    new Fixture() {minTarget = 40, maxTarget = 45, isIndirect = true, team1Rank = 2, team1Group = "A", team2Rank = 2, team2Group = "B", winRewardCoins = 450, loseRewardCoins = 110 },
                    new Fixture() {minTarget = 40, maxTarget = 45, isIndirect = true, team1Rank = 2, team1Group = "A", team2Rank = 1, team2Group = "A", winRewardCoins = 450, loseRewardCoins = 110 },
                    new Fixture() {minTarget = 40, maxTarget = 45, isIndirect = true, team1Rank = 1, team1Group = "B", team2Rank = 2, team2Group = "B", winRewardCoins = 450, loseRewardCoins = 110 }
                },
                new List<Fixture>() {
                    new Fixture() {minTarget = 45, maxTarget = 50, isIndirect = true, team1Rank = 1, team2Rank = 2, winRewardCoins = 550, loseRewardCoins = 130 }
                }
            }
        }
        );

        // Six teams in one group, with no group letters. The 15 group fixtures cover each pair
        // once (6 × 5 / 2 = 15), and five of them include team 0. With the final, 'tournament_11'
        // needs 16 range entries.
        GameConstants.tournaMents.Add(new TournamentInfo()
        {
            index = 10,
            status = TourneyStatus.Locked,
            name = "Tension dene wala Cup",
            unlockCost = 2800,
            reward = 3800,
            stageNames = new string[] { "", "Finals" },
            teams = new List<TeamDetails>() {
                                new TeamDetails("", 0, 0),
                                new TeamDetails(teams[1], 0, 0),
                                new TeamDetails(teams[2], 0, 0),
                                new TeamDetails(teams[3], 0, 0),
                                new TeamDetails(teams[4], 0, 0),
                                new TeamDetails(teams[5], 0, 0)
                            },
            stageFixtures = new List<List<Fixture>>() {
                new List<Fixture>() {
                    // Team 0 appears at positions 0, 4, 8, 9 and 13, so five of the first fifteen
                    // range entries set the targets for its games.
                    new Fixture() {minTarget = 40, maxTarget = 46, team1Index = 0, team2Index = 1, winRewardCoins = 450, loseRewardCoins = 110 },
                    new Fixture() {minTarget = 40, maxTarget = 46, team1Index = 2, team2Index = 5},
                    new Fixture() {minTarget = 40, maxTarget = 46, team1Index = 3, team2Index = 4},
                    new Fixture() {minTarget = 40, maxTarget = 46, team1Index = 2, team2Index = 3},
                    new Fixture() {minTarget = 40, maxTarget = 46, team1Index = 0, team2Index = 5, winRewardCoins = 450, loseRewardCoins = 110 },
                    new Fixture() {minTarget = 40, maxTarget = 46, team1Index = 1, team2Index = 4},
                    new Fixture() {minTarget = 40, maxTarget = 46, team1Index = 3, team2Index = 5},
                    new Fixture() {minTarget = 40, maxTarget = 46, team1Index = 1, team2Index = 2},
                    new Fixture() {minTarget = 40, maxTarget = 46, team1Index = 0, team2Index = 4, winRewardCoins = 450, loseRewardCoins = 110 },
                    new Fixture() {minTarget = 40, maxTarget = 46, team1Index = 0, team2Index = 3, winRewardCoins = 450, loseRewardCoins = 110 },
                    new Fixture() {minTarget = 40, maxTarget = 46, team1Index = 4, team2Index = 2},
                    new Fixture() {minTarget = 40, maxTarget = 46, team1Index = 5, team2Index = 1},
                    new Fixture() {minTarget = 40, maxTarget = 46, team1Index = 4, team2Index = 5},
                    new Fixture() {minTarget = 40, maxTarget = 46, team1Index = 0, team2Index = 2, winRewardCoins = 450, loseRewardCoins = 110 },
                    new Fixture() {minTarget = 40, maxTarget = 46, team1Index = 3, team2Index = 1}
                },
                new List<Fixture>() {
                    new Fixture() {minTarget = 45, maxTarget = 51, isIndirect = true, team1Rank = 1, team2Rank = 2, winRewardCoins = 550, loseRewardCoins = 130 }
                }
            }
        }
        );

        // Same 15-fixture group as index 10, but with teams[6] to teams[10]. The semi-finals pair
        // ranks 1 v 2 and 3 v 4, so 'tournament_12' needs 15 + 2 + 1 = 18 range entries.
        GameConstants.tournaMents.Add(new TournamentInfo()
        {
            index = 11,
            status = TourneyStatus.Locked,
            name = "Galti se mistake Cup",
            unlockCost = 3500,
            reward = 5000,
            stageNames = new string[] { "", "Semi Finals", "Finals" },
            teams = new List<TeamDetails>() {
                                new TeamDetails("", 0, 0),
                                new TeamDetails(teams[6], 0, 0),
                                new TeamDetails(teams[7], 0, 0),
                                new TeamDetails(teams[8], 0, 0),
                                new TeamDetails(teams[9], 0, 0),
                                new TeamDetails(teams[10], 0, 0)
                            },
            stageFixtures = new List<List<Fixture>>() {
                new List<Fixture>() {
                    // Team 0 sits at the same positions as in index 10: 0, 4, 8, 9 and 13.
                    new Fixture() {minTarget = 40, maxTarget = 46, team1Index = 0, team2Index = 1, winRewardCoins = 450, loseRewardCoins = 110 },
                    new Fixture() {minTarget = 40, maxTarget = 46, team1Index = 2, team2Index = 5},
                    new Fixture() {minTarget = 40, maxTarget = 46, team1Index = 3, team2Index = 4},
                    new Fixture() {minTarget = 40, maxTarget = 46, team1Index = 2, team2Index = 3},
                    new Fixture() {minTarget = 40, maxTarget = 46, team1Index = 0, team2Index = 5, winRewardCoins = 450, loseRewardCoins = 110 },
                    new Fixture() {minTarget = 40, maxTarget = 46, team1Index = 1, team2Index = 4},
                    new Fixture() {minTarget = 40, maxTarget = 46, team1Index = 3, team2Index = 5},
                    new Fixture() {minTarget = 40, maxTarget = 46, team1Index = 1, team2Index = 2},
                    new Fixture() {minTarget = 40, maxTarget = 46, team1Index = 0, team2Index = 4, winRewardCoins = 450, loseRewardCoins = 110 },
                    new Fixture() {minTarget = 40, maxTarget = 46, team1Index = 0, team2Index = 3, winRewardCoins = 450, loseRewardCoins = 110 },
                    new Fixture() {minTarget = 40, maxTarget = 46, team1Index = 4, team2Index = 2},
                    new Fixture() {minTarget = 40, maxTarget = 46, team1Index = 5, team2Index = 1},
                    new Fixture() {minTarget = 40, maxTarget = 46, team1Index = 4, team2Index = 5},
                    new Fixture() {minTarget = 40, maxTarget = 46, team1Index = 0, team2Index = 2, winRewardCoins = 450, loseRewardCoins = 110 },
                    new Fixture() {minTarget = 40, maxTarget = 46, team1Index = 3, team2Index = 1}
                },
                new List<Fixture>() {
                    new Fixture() {minTarget = 45, maxTarget = 51, isIndirect = true, team1Rank = 1, team2Rank = 2, winRewardCoins = 550, loseRewardCoins = 130 },
                    new Fixture() {minTarget = 45, maxTarget = 51, isIndirect = true, team1Rank = 3, team2Rank = 4, winRewardCoins = 550, loseRewardCoins = 130 }
                },
                new List<Fixture>() {
                    new Fixture() {minTarget = 50, maxTarget = 56, isIndirect = true, team1Rank = 1, team2Rank = 2, winRewardCoins = 600, loseRewardCoins = 150 }
                }
            }
        }
        );

        // The group stage lists every pair twice, 12 fixtures in all. The next stage is six
        // indirect fixtures named "Super 4".
        GameConstants.tournaMents.Add(new TournamentInfo()
        {
            index = 12,
            status = TourneyStatus.Locked,
            name = "Gandi naali ka Cup",
            unlockCost = 4000,
            reward = 5100,
            stageNames = new string[] { "", "Super 4", "Finals" },
            teams = new List<TeamDetails>() {
                                new TeamDetails("", 0, 0, "A"),
                                new TeamDetails(teams[5], 0, 0, "A"),
                                new TeamDetails(teams[6], 0, 0, "A"),
                                new TeamDetails(teams[7], 0, 0, "B"),
                                new TeamDetails(teams[8], 0, 0, "B"),
                                new TeamDetails(teams[9], 0, 0, "B")
                            },
            stageFixtures = new List<List<Fixture>>() {
                new List<Fixture>() {
                    // Team 0 plays at positions 0, 2, 6 and 8, each paying 450/110;
                    // 'tournament_13' needs 12 + 6 + 1 = 19 range entries.
                    new Fixture() {minTarget = 45, maxTarget = 51, team1Index = 0, team2Index = 1, winRewardCoins = 450, loseRewardCoins = 110 },
                    new Fixture() {minTarget = 45, maxTarget = 51, team1Index = 1, team2Index = 2},
                    new Fixture() {minTarget = 45, maxTarget = 51, team1Index = 0, team2Index = 2, winRewardCoins = 450, loseRewardCoins = 110 },
                    new Fixture() {minTarget = 45, maxTarget = 51, team1Index = 3, team2Index = 4},
                    new Fixture() {minTarget = 45, maxTarget = 51, team1Index = 4, team2Index = 5},
                    new Fixture() {minTarget = 45, maxTarget = 51, team1Index = 5, team2Index = 3},
                    new Fixture() {minTarget = 45, maxTarget = 51, team1Index = 0, team2Index = 1, winRewardCoins = 450, loseRewardCoins = 110 },
                    new Fixture() {minTarget = 45, maxTarget = 51, team1Index = 1, team2Index = 2},
                    new Fixture() {minTarget = 45, maxTarget = 51, team1Index = 0, team2Index = 2, winRewardCoins = 450, loseRewardCoins = 110 },
                    new Fixture() {minTarget = 45, maxTarget = 51, team1Index = 3, team2Index = 4},
                    new Fixture() {minTarget = 45, maxTarget = 51, team1Index = 4, team2Index = 5},
                    new Fixture() {minTarget = 45, maxTarget = 51, team1Index = 5, team2Index = 3},
                },
                new List<Fixture>() {
                    new Fixture() {minTarget = 40, maxTarget = 45, isIndirect = true, team1Rank = 1, team1Group = "A", team2Rank = 2, team2Group = "B", winRewardCoins = 550, loseRewardCoins = 130 },
                    new Fixture() {minTarget = 40, maxTarget = 45, isIndirect = true, team1Rank = 1, team1Group = "B", team2Rank = 2, team2Group = "A", winRewardCoins = 550, loseRewardCoins = 130 },
                    new Fixture() {minTarget = 40, maxTarget = 45, isIndirect = true, team1Rank = 1, team1Group = "A", team2Rank = 1, team2Group = "B", winRewardCoins = 550, loseRewardCoins = 130 },
                    new Fixture() {minTarget = 40, maxTarget = 45, isIndirect = true, team1Rank = 2, team1Group = "A", team2Rank = 2, team2Group = "B", winRewardCoins = 550, loseRewardCoins = 130 },
                    new Fixture() {minTarget = 40, maxTarget = 45, isIndirect = true, team1Rank = 2, team1Group = "A", team2Rank = 1, team2Group = "A", winRewardCoins = 550, loseRewardCoins = 130 },
                    new Fixture() {minTarget = 40, maxTarget = 45, isIndirect = true, team1Rank = 1, team1Group = "B", team2Rank = 2, team2Group = "B" }
                },
                new List<Fixture>() {
                    new Fixture() {minTarget = 45, maxTarget = 50, isIndirect = true, team1Rank = 1, team2Rank = 2, winRewardCoins = 750, loseRewardCoins = 200 }
                }
            }
        }
        );

        // Same teams and fixture shape as index 12, so 'tournament_14' also needs 19 range
        // entries; its unlock default is 5000.
        GameConstants.tournaMents.Add(new TournamentInfo()
        {
            index = 13,
            status = TourneyStatus.Locked,
            name = "Gali ke laundon ka Cup",
            unlockCost = 5000,
            reward = 7100,
            stageNames = new string[] { "", "Super 4", "Finals" },
            teams = new List<TeamDetails>() {
                                new TeamDetails("", 0, 0, "A"),
                                new TeamDetails(teams[5], 0, 0, "A"),
                                new TeamDetails(teams[6], 0, 0, "A"),
                                new TeamDetails(teams[7], 0, 0, "B"),
                                new TeamDetails(teams[8], 0, 0, "B"),
                                new TeamDetails(teams[9], 0, 0, "B")
                            },
            stageFixtures = new List<List<Fixture>>() {
                new List<Fixture>() {
                    // Only this first fixture has the higher 50–56 range and 600/150 coins. The
                    // rest of the group use 45–51.
                    new Fixture() {minTarget = 50, maxTarget = 56, team1Index = 0, team2Index = 1, winRewardCoins = 600, loseRewardCoins = 150 },
                    new Fixture() {minTarget = 45, maxTarget = 51, team1Index = 1, team2Index = 2},
                    new Fixture() {minTarget = 45, maxTarget = 51, team1Index = 0, team2Index = 2, winRewardCoins = 600, loseRewardCoins = 150 },
                    new Fixture() {minTarget = 45, maxTarget = 51, team1Index = 3, team2Index = 4},
                    new Fixture() {minTarget = 45, maxTarget = 51, team1Index = 4, team2Index = 5},
                    new Fixture() {minTarget = 45, maxTarget = 51, team1Index = 5, team2Index = 3},
                    new Fixture() {minTarget = 45, maxTarget = 51, team1Index = 0, team2Index = 1, winRewardCoins = 600, loseRewardCoins = 150 },
                    new Fixture() {minTarget = 45, maxTarget = 51, team1Index = 1, team2Index = 2},
                    new Fixture() {minTarget = 45, maxTarget = 51, team1Index = 0, team2Index = 2, winRewardCoins = 600, loseRewardCoins = 150 },
                    new Fixture() {minTarget = 45, maxTarget = 51, team1Index = 3, team2Index = 4},
                    new Fixture() {minTarget = 45, maxTarget = 51, team1Index = 4, team2Index = 5},
                    new Fixture() {minTarget = 45, maxTarget = 51, team1Index = 5, team2Index = 3},
                },
                new List<Fixture>() {
                    new Fixture() {minTarget = 40, maxTarget = 45, isIndirect = true, team1Rank = 1, team1Group = "A", team2Rank = 2, team2Group = "B", winRewardCoins = 700, loseRewardCoins = 175 },
                    new Fixture() {minTarget = 40, maxTarget = 45, isIndirect = true, team1Rank = 1, team1Group = "B", team2Rank = 2, team2Group = "A", winRewardCoins = 700, loseRewardCoins = 175 },
                    new Fixture() {minTarget = 40, maxTarget = 45, isIndirect = true, team1Rank = 1, team1Group = "A", team2Rank = 1, team2Group = "B", winRewardCoins = 700, loseRewardCoins = 175 },
                    new Fixture() {minTarget = 40, maxTarget = 45, isIndirect = true, team1Rank = 2, team1Group = "A", team2Rank = 2, team2Group = "B", winRewardCoins = 700, loseRewardCoins = 175 },
                    new Fixture() {minTarget = 40, maxTarget = 45, isIndirect = true, team1Rank = 2, team1Group = "A", team2Rank = 1, team2Group = "A", winRewardCoins = 700, loseRewardCoins = 175 },
                    new Fixture() {minTarget = 40, maxTarget = 45, isIndirect = true, team1Rank = 1, team1Group = "B", team2Rank = 2, team2Group = "B" }
                },
                new List<Fixture>() {
                    new Fixture() {minTarget = 45, maxTarget = 50, isIndirect = true, team1Rank = 1, team2Rank = 2, winRewardCoins = 1000, loseRewardCoins = 250 }
                }
            }
        }
        );

        // There are eight teams and 56 group fixtures. The 28-fixture round-robin is listed twice,
        // so each pair meets twice and the player plays 14 rewarded games.
        GameConstants.tournaMents.Add(new TournamentInfo()
        {
            index = 14,
            status = TourneyStatus.Locked,
            name = "Hero banane wala Cup",
            unlockCost = 6000,
            reward = 8100,
            stageNames = new string[] { "", "Super 4", "Finals" },
            teams = new List<TeamDetails>() {
                                new TeamDetails("", 0, 0),
                                new TeamDetails(teams[1], 0, 0),
                                new TeamDetails(teams[2], 0, 0),
                                new TeamDetails(teams[3], 0, 0),
                                new TeamDetails(teams[4], 0, 0),
                                new TeamDetails(teams[5], 0, 0),
                                new TeamDetails(teams[6], 0, 0),
                                new TeamDetails(teams[7], 0, 0)
                            },
            stageFixtures = new List<List<Fixture>>() {
                new List<Fixture>() {
                    // This is the longest list in the roster, so 'tournament_15' needs 56 + 2 + 1
                    // = 59 range entries. Team 0's seven pairings with slots 1 to 7 each appear
                    // once per copy.
                    new Fixture() {minTarget = 55, maxTarget = 61, team1Index = 0, team2Index = 1, winRewardCoins = 500, loseRewardCoins = 125 },
                    new Fixture() {minTarget = 55, maxTarget = 61, team1Index = 2, team2Index = 7},
                    new Fixture() {minTarget = 55, maxTarget = 61, team1Index = 3, team2Index = 6},
                    new Fixture() {minTarget = 55, maxTarget = 61, team1Index = 4, team2Index = 5},
                    new Fixture() {minTarget = 55, maxTarget = 61, team1Index = 2, team2Index = 3},
                    new Fixture() {minTarget = 55, maxTarget = 61, team1Index = 0, team2Index = 6, winRewardCoins = 500, loseRewardCoins = 125 },
                    new Fixture() {minTarget = 55, maxTarget = 61, team1Index = 7, team2Index = 5},
                    new Fixture() {minTarget = 55, maxTarget = 61, team1Index = 1, team2Index = 4},
                    new Fixture() {minTarget = 55, maxTarget = 61, team1Index = 5, team2Index = 1},
                    new Fixture() {minTarget = 55, maxTarget = 61, team1Index = 6, team2Index = 7},
                    new Fixture() {minTarget = 55, maxTarget = 61, team1Index = 0, team2Index = 3, winRewardCoins = 500, loseRewardCoins = 125 },
                    new Fixture() {minTarget = 55, maxTarget = 61, team1Index = 4, team2Index = 2},
                    new Fixture() {minTarget = 55, maxTarget = 61, team1Index = 6, team2Index = 4},
                    new Fixture() {minTarget = 55, maxTarget = 61, team1Index = 7, team2Index = 3},
                    new Fixture() {minTarget = 55, maxTarget = 61, team1Index = 1, team2Index = 2},
                    new Fixture() {minTarget = 55, maxTarget = 61, team1Index = 0, team2Index = 5, winRewardCoins = 500, loseRewardCoins = 125 },
                    new Fixture() {minTarget = 55, maxTarget = 61, team1Index = 0, team2Index = 2, winRewardCoins = 500, loseRewardCoins = 125 },
                    new Fixture() {minTarget = 55, maxTarget = 61, team1Index = 3, team2Index = 1},
                    new Fixture() {minTarget = 55, maxTarget = 61, team1Index = 4, team2Index = 7},
                    new Fixture() {minTarget = 55, maxTarget = 61, team1Index = 5, team2Index = 6},
                    new Fixture() {minTarget = 55, maxTarget = 61, team1Index = 3, team2Index = 4},
                    new Fixture() {minTarget = 55, maxTarget = 61, team1Index = 0, team2Index = 7, winRewardCoins = 500, loseRewardCoins = 125 },
                    new Fixture() {minTarget = 55, maxTarget = 61, team1Index = 1, team2Index = 6},
                    new Fixture() {minTarget = 55, maxTarget = 61, team1Index = 2, team2Index = 5},
                    new Fixture() {minTarget = 55, maxTarget = 61, team1Index = 6, team2Index = 2},
                    new Fixture() {minTarget = 55, maxTarget = 61, team1Index = 7, team2Index = 1},
                    new Fixture() {minTarget = 55, maxTarget = 61, team1Index = 0, team2Index = 4, winRewardCoins = 500, loseRewardCoins = 125 },
                    new Fixture() {minTarget = 55, maxTarget = 61, team1Index = 5, team2Index = 3},
                    new Fixture() {minTarget = 55, maxTarget = 61, team1Index = 0, team2Index = 1, winRewardCoins = 500, loseRewardCoins = 125 },
                    new Fixture() {minTarget = 55, maxTarget = 61, team1Index = 2, team2Index = 7},
                    new Fixture() {minTarget = 55, maxTarget = 61, team1Index = 3, team2Index = 6},
                    new Fixture() {minTarget = 55, maxTarget = 61, team1Index = 4, team2Index = 5},
                    new Fixture() {minTarget = 55, maxTarget = 61, team1Index = 2, team2Index = 3},
                    new Fixture() {minTarget = 55, maxTarget = 61, team1Index = 0, team2Index = 6, winRewardCoins = 500, loseRewardCoins = 125 },
                    new Fixture() {minTarget = 55, maxTarget = 61, team1Index = 7, team2Index = 5},
                    new Fixture() {minTarget = 55, maxTarget = 61, team1Index = 1, team2Index = 4},
                    new Fixture() {minTarget = 55, maxTarget = 61, team1Index = 5, team2Index = 1},
                    new Fixture() {minTarget = 55, maxTarget = 61, team1Index = 6, team2Index = 7},
                    new Fixture() {minTarget = 55, maxTarget = 61, team1Index = 0, team2Index = 3, winRewardCoins = 500, loseRewardCoins = 125 },
                    new Fixture() {minTarget = 55, maxTarget = 61, team1Index = 4, team2Index = 2},
                    new Fixture() {minTarget = 55, maxTarget = 61, team1Index = 6, team2Index = 4},
                    new Fixture() {minTarget = 55, maxTarget = 61, team1Index = 7, team2Index = 3},
                    new Fixture() {minTarget = 55, maxTarget = 61, team1Index = 1, team2Index = 2},
                    new Fixture() {minTarget = 55, maxTarget = 61, team1Index = 0, team2Index = 5, winRewardCoins = 500, loseRewardCoins = 125 },
                    new Fixture() {minTarget = 55, maxTarget = 61, team1Index = 0, team2Index = 2, winRewardCoins = 500, loseRewardCoins = 125 },
                    new Fixture() {minTarget = 55, maxTarget = 61, team1Index = 3, team2Index = 1},
                    new Fixture() {minTarget = 55, maxTarget = 61, team1Index = 4, team2Index = 7},
                    new Fixture() {minTarget = 55, maxTarget = 61, team1Index = 5, team2Index = 6},
                    new Fixture() {minTarget = 55, maxTarget = 61, team1Index = 3, team2Index = 4},
                    new Fixture() {minTarget = 55, maxTarget = 61, team1Index = 0, team2Index = 7, winRewardCoins = 500, loseRewardCoins = 125 },
                    new Fixture() {minTarget = 55, maxTarget = 61, team1Index = 1, team2Index = 6},
                    new Fixture() {minTarget = 55, maxTarget = 61, team1Index = 2, team2Index = 5},
                    new Fixture() {minTarget = 55, maxTarget = 61, team1Index = 6, team2Index = 2},
                    new Fixture() {minTarget = 55, maxTarget = 61, team1Index = 7, team2Index = 1},
                    new Fixture() {minTarget = 55, maxTarget = 61, team1Index = 0, team2Index = 4, winRewardCoins = 500, loseRewardCoins = 125 },
                    new Fixture() {minTarget = 55, maxTarget = 61, team1Index = 5, team2Index = 3}
                },
                new List<Fixture>() {
                    new Fixture() {minTarget = 55, maxTarget = 61, isIndirect = true, team1Rank = 1, team2Rank = 2, winRewardCoins = 700, loseRewardCoins = 175},
                    new Fixture() {minTarget = 55, maxTarget = 61, isIndirect = true, team1Rank = 3, team2Rank = 4, winRewardCoins = 700, loseRewardCoins = 175}
                },
                new List<Fixture>() {
                    new Fixture() {minTarget = 55, maxTarget = 61, isIndirect = true, team1Rank = 1, team2Rank = 2, winRewardCoins = 1000, loseRewardCoins = 250}
                }
            }
        }
        );

        // The roster is saved through GameConstants before PlayerPrefs.Save flushes everything to
        // disk.
        GameConstants.PersistTourneyProgress();
        // Unity otherwise writes PlayerPrefs to disk on a normal quit, so without this call a
        // crash could lose the roster and every pref written earlier in the session.
        PlayerPrefs.Save();
    }

    
}
