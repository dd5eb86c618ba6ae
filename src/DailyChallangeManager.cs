/*
 * Awards today's daily challenges as match statistics arrive. Six Messenger events, subscribed
 * while the component is enabled, each carry a count. Each handler picks the
 * DailyChallengesUIHandler.todaysChallenges entries of one type string and passes them to
 * CompareChallengeCount. A challenge that meets its target is marked complete, logged to analytics
 * and saved to prefs. It is then shown on a banner that credits its coin reward and hides itself
 * after two seconds. Completed entries are skipped, so a challenge pays out at most once while its
 * isComplete flag stays set.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using System.Linq;

public class DailyChallangeManager : MonoBehaviour
{
    public GameObject dailyChallengeBanner;

    public Text bannerDesc;
    public Text bannerReward;

    private void OnEnable()
    {
        // Each AddListener here is paired with a RemoveListener in OnDisable for the same event
        // name and handler.
        Messenger.AddListener<int>("DAILY_CHALLENGES_WICKETS_LOST", DailyChallengesWicketsLost);
        Messenger.MarkAsPermanent("DAILY_CHALLENGES_WICKETS_LOST");
        Messenger.AddListener<int>("DAILY_CHALLENGES_RUNS_SCORED", DailyChallengesRunsScored);
        Messenger.MarkAsPermanent("DAILY_CHALLENGES_RUNS_SCORED");
        Messenger.AddListener<int>("DAILY_CHALLENGES_RUNS_SCORED_INDIVIDUAL", DailyChallengesRunsScoredIndividual);
        Messenger.MarkAsPermanent("DAILY_CHALLENGES_RUNS_SCORED_INDIVIDUAL");
        Messenger.AddListener<int>("DAILY_CHALLENGES_NPC_HIT_COUNT", DailyChallengesNPCHit);
        Messenger.MarkAsPermanent("DAILY_CHALLENGES_NPC_HIT_COUNT");
        Messenger.AddListener<int>("DAILY_CHALLENGES_CONSEC_6_COUNT", DailyChallengesConsecutive6);
        Messenger.MarkAsPermanent("DAILY_CHALLENGES_CONSEC_6_COUNT");
        Messenger.AddListener<int>("DAILY_CHALLENGES_CONSEC_4_COUNT", DailyChallengesConsecutive4);
        Messenger.MarkAsPermanent("DAILY_CHALLENGES_CONSEC_4_COUNT");

    }

    void OnDisable()
    {
        Messenger.RemoveListener<int>("DAILY_CHALLENGES_CONSEC_6_COUNT", DailyChallengesConsecutive6);
        Messenger.RemoveListener<int>("DAILY_CHALLENGES_CONSEC_4_COUNT", DailyChallengesConsecutive4);
        Messenger.RemoveListener<int>("DAILY_CHALLENGES_NPC_HIT_COUNT", DailyChallengesNPCHit);
        Messenger.RemoveListener<int>("DAILY_CHALLENGES_RUNS_SCORED", DailyChallengesRunsScored);
        Messenger.RemoveListener<int>("DAILY_CHALLENGES_RUNS_SCORED_INDIVIDUAL", DailyChallengesRunsScoredIndividual);
        Messenger.RemoveListener<int>("DAILY_CHALLENGES_WICKETS_LOST", DailyChallengesWicketsLost);
    }

    private void DailyChallengesWicketsLost(int wickets)
    {
        List<DailyChallengesUIHandler.DailyChallenge> wicketChallenges = DailyChallengesUIHandler.todaysChallenges.Where(c => c.type == "wickets-lost").ToList();

        // Passes false so that fewer wickets lost is better: completion means the count is at or
        // below the target.
        CompareChallengeCount(wickets, wicketChallenges, false);
    }

    private void DailyChallengesRunsScored(int runs)
    {
        List<DailyChallengesUIHandler.DailyChallenge> runsChallenges = DailyChallengesUIHandler.todaysChallenges.Where(c => c.type == "runs-scored").ToList();

        CompareChallengeCount(runs, runsChallenges);
    }

    private void DailyChallengesRunsScoredIndividual(int runs)
    {
        List<DailyChallengesUIHandler.DailyChallenge> runsChallenges = DailyChallengesUIHandler.todaysChallenges.Where(c => c.type == "runs-scored-individual").ToList();

        CompareChallengeCount(runs, runsChallenges);
    }

    private void DailyChallengesConsecutive6(int consec6count)
    {
        List<DailyChallengesUIHandler.DailyChallenge> consect6Challenges = DailyChallengesUIHandler.todaysChallenges.Where(c => c.type == "consecutive-sixes").ToList();

        CompareChallengeCount(consec6count, consect6Challenges);
    }

    private void DailyChallengesConsecutive4(int consec4count)
    {
        List<DailyChallengesUIHandler.DailyChallenge> consect4Challenges = DailyChallengesUIHandler.todaysChallenges.Where(c => c.type == "consecutive-fours").ToList();

        CompareChallengeCount(consec4count, consect4Challenges);
    }

    private void DailyChallengesNPCHit(int count)
    {
        print("NPC Hit count: " + count);
        List<DailyChallengesUIHandler.DailyChallenge> hitNpcChallenges = DailyChallengesUIHandler.todaysChallenges.Where(c => c.type == "hit-npc").ToList();

        CompareChallengeCount(count, hitNpcChallenges);
    }

    /// <summary>
    /// checkGreaterThanEqualTo picks the direction: true completes when count &gt;=
    /// challenge.count, false when count &lt;= challenge.count. Example: a runs-scored challenge of
    /// 50 completes at 52 runs, and a wickets-lost challenge of 2 completes at 1 wicket but not at
    /// 3. A null or empty list does nothing.
    /// </summary>
    void CompareChallengeCount(int count, List<DailyChallengesUIHandler.DailyChallenge> challenges, bool checkGreaterThanEqualTo = true)
    {
        if (challenges != null && challenges.Count > 0)
        {
            foreach (DailyChallengesUIHandler.DailyChallenge challenge in challenges)
            {
                if (challenge.isComplete == false)
                {
                    if ((checkGreaterThanEqualTo && count >= challenge.count) || (!checkGreaterThanEqualTo && count <= challenge.count))
                    {
                        // Set first, so a later event with a still-qualifying count skips this
                        // challenge instead of paying it again.
                        challenge.isComplete = true;

                        // Label is the parent mode plus "5W" or "1W" in arcade, otherwise "5
                        // Overs" for a Type1 team and "6 Overs" for any other team type.
                        string modename = GameConstants.currentParentMode + "-" + ((GameConstants.currentParentMode == GameConstants.GameModes.ArcadeMode) ? ((GameConstants.currentMode == ModesEnum.ArcadeMode1) ? "5W" : "1W") : ((GameConstants.currentTeamType == TeamTypeEnum.Type1) ? "5 Overs" : "6 Overs"));
                        // The analytics label ends with the current tournament's name in
                        // tournament mode and with the selected venue otherwise.
                        string place = (GameConstants.currentParentMode == GameConstants.GameModes.TournamentMode) ? GameConstants.tournaMents[GameConstants.CurrentTourneyIndex].name : MatchConstants.selectedVenue;
                        GAHelper.LogEvent("Todays Challenges " + modename + "-" + place, challenge.desc, challenge.reward.ToString());

                        DailyChallengesUIHandler.SaveToPrefs();
                        // Stopping by name before starting by name restarts the two-second timer,
                        // so the banner stays up a full two seconds after the latest completion.
                        StopCoroutine("HideChallengeBanner");
                        StartCoroutine("HideChallengeBanner");
                        // If several challenges complete in one call, each credits its reward, but
                        // the banner ends up showing the last one.
                        ShowChallengeBanner(challenge);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Shows exactly one coin icon: all three are hidden, then the one named by
    /// challenge.difficulty is enabled. Difficulty must therefore match a
    /// Banner/&lt;difficulty&gt;-Coins child. The reward goes both to the stored balance and to
    /// this match's EarnedCoins.
    /// </summary>
    void ShowChallengeBanner(DailyChallengesUIHandler.DailyChallenge challenge)
    {
        dailyChallengeBanner.transform.Find("Banner/easy-Coins").gameObject.SetActive(false);
        dailyChallengeBanner.transform.Find("Banner/medium-Coins").gameObject.SetActive(false);
        dailyChallengeBanner.transform.Find("Banner/hard-Coins").gameObject.SetActive(false);

        dailyChallengeBanner.transform.Find("Banner/" + challenge.difficulty + "-Coins").gameObject.SetActive(true);
        bannerDesc.text = challenge.desc;
        bannerReward.text = challenge.reward.ToString();

        StoreConstants.coinBalance += challenge.reward;
        GameConstants.EarnedCoins += challenge.reward;

        dailyChallengeBanner.SetActive(true);
    }

    IEnumerator HideChallengeBanner()
    {
        // Real-time wait, so the banner hides on schedule even when Time.timeScale is slowed or
        // zero.
        yield return new WaitForSecondsRealtime(2f);
        dailyChallengeBanner.SetActive(false);
    }
}
