/*
 * Simulates the results of matches between computer opponents in tournaments 1 and 4 and adds them
 * to saved points tables. Each results method switches on the tournament's current match number
 * and calls a declare method once for each pairing. Each declare call loads an int array with
 * PlayerPrefsX, gives 3 points to a randomly chosen side and writes the array back under the same
 * key. Group A, group B and the super six each have their own saved table per tournament. Match
 * numbers without a case declare nothing.
 */
using UnityEngine;

public class OpponentResultsScript : MonoBehaviour
{
    /// <summary>
    /// Group A round schedule over opponent indices 0 to 6. In round k the three pairs cover every
    /// index except k, so the index equal to the match number sits out. In case 3 that is index 3,
    /// with pairs (0,5), (1,6) and (4,2). Only match numbers 0 to 6 have a round.
    /// </summary>
    public void grpAtournament1Results()
    {
        Debug.Log("Match Played" + GameConstants.matchesPlayed);
        switch (MatchConstants.tournament1MatchNumber)
        {
            case 0:
                declareTournament1Round1Winner(1, 2, "A");
                declareTournament1Round1Winner(3, 4, "A");
                declareTournament1Round1Winner(5, 6, "A");
                break;
            case 1:
                declareTournament1Round1Winner(0, 2, "A");
                declareTournament1Round1Winner(3, 5, "A");
                declareTournament1Round1Winner(4, 6, "A");
                break;
            case 2:
                declareTournament1Round1Winner(0, 1, "A");
                declareTournament1Round1Winner(3, 6, "A");
                declareTournament1Round1Winner(4, 5, "A");
                break;
            case 3:
                declareTournament1Round1Winner(0, 5, "A");
                declareTournament1Round1Winner(1, 6, "A");
                declareTournament1Round1Winner(4, 2, "A");
                break;
            case 4:
                declareTournament1Round1Winner(0, 6, "A");
                declareTournament1Round1Winner(1, 3, "A");
                declareTournament1Round1Winner(2, 5, "A");
                break;
            case 5:
                declareTournament1Round1Winner(0, 3, "A");
                declareTournament1Round1Winner(1, 4, "A");
                declareTournament1Round1Winner(2, 6, "A");
                break;
            case 6:
                declareTournament1Round1Winner(0, 4, "A");
                declareTournament1Round1Winner(1, 5, "A");
                declareTournament1Round1Winner(2, 3, "A");
                break;
            

        }

        
    }
    /// <summary>
    /// Group B schedule over indices 0 to 7. In round k, index k meets index 7 and the other six
    /// indices from 0 to 6 form three pairs, so all eight play every round; round 2, for example,
    /// is (2,7), (0,1), (3,6) and (4,5).
    /// </summary>
    public void grpBtournament1Results()
    {

        switch (MatchConstants.tournament1MatchNumber)
        {
            case 0:
                declareTournament1Round1Winner(0, 7, "B");
                declareTournament1Round1Winner(1, 2, "B");
                declareTournament1Round1Winner(3, 4, "B");
                declareTournament1Round1Winner(5, 6, "B");
                break;
            case 1:
                declareTournament1Round1Winner(1, 7, "B");
                declareTournament1Round1Winner(0, 2, "B");
                declareTournament1Round1Winner(3, 5, "B");
                declareTournament1Round1Winner(4, 6, "B");
                break;
            case 2:
                declareTournament1Round1Winner(2, 7, "B");
                declareTournament1Round1Winner(0, 1, "B");
                declareTournament1Round1Winner(3, 6, "B");
                declareTournament1Round1Winner(4, 5, "B");
                break;
            case 3:
                declareTournament1Round1Winner(3, 7, "B");
                declareTournament1Round1Winner(0, 5, "B");
                declareTournament1Round1Winner(1, 6, "B");
                declareTournament1Round1Winner(4, 2, "B");
                break;
            case 4:
                declareTournament1Round1Winner(4, 7, "B");
                declareTournament1Round1Winner(0, 6, "B");
                declareTournament1Round1Winner(1, 3, "B");
                declareTournament1Round1Winner(2, 5, "B");
                break;
            case 5:
                declareTournament1Round1Winner(5, 7, "B");
                declareTournament1Round1Winner(0, 3, "B");
                declareTournament1Round1Winner(1, 4, "B");
                declareTournament1Round1Winner(2, 6, "B");
                break;
            case 6:
                declareTournament1Round1Winner(6, 7, "B");
                declareTournament1Round1Winner(0, 4, "B");
                declareTournament1Round1Winner(1, 5, "B");
                declareTournament1Round1Winner(2, 3, "B");
                break;


        }
    }
    /// <summary>
    /// Super six schedule over indices 0 to 4. Round k leaves out index k and pairs the other four;
    /// round 1, for example, plays (0,3) and (2,4). Match numbers 5 and above declare nothing.
    /// </summary>
    public void tournament1SuperSixResults()
    {
        switch (MatchConstants.tournament1MatchNumber)
        {
            case 0:
                declareWinnerSuperSixMatchesTournament1(1, 2);
                declareWinnerSuperSixMatchesTournament1(3, 4);
                break;
            case 1:
                declareWinnerSuperSixMatchesTournament1(0, 3);
                declareWinnerSuperSixMatchesTournament1(2, 4);
                break;
            case 2:
                declareWinnerSuperSixMatchesTournament1(0, 4);
                declareWinnerSuperSixMatchesTournament1(1, 3);
                break;
            case 3:
                declareWinnerSuperSixMatchesTournament1(0, 2);
                declareWinnerSuperSixMatchesTournament1(1, 4);
                break;
            case 4:
                declareWinnerSuperSixMatchesTournament1(0, 1);
                declareWinnerSuperSixMatchesTournament1(2, 3);
                break;


        }
    }

    /// <summary>
    /// Same seven-index group A rotation as tournament 1, driven by tournament4MatchNumber and
    /// written to the tournament 4 group tables.
    /// </summary>
    public void grpAtournament4Results()
    {
        Debug.Log("Match Played" + GameConstants.matchesPlayed);
        switch (MatchConstants.tournament4MatchNumber)
        {
            case 0:
                declareTournament4Round1Winner(1, 2, "A");
                declareTournament4Round1Winner(3, 4, "A");
                declareTournament4Round1Winner(5, 6, "A");
                break;
            case 1:
                declareTournament4Round1Winner(0, 2, "A");
                declareTournament4Round1Winner(3, 5, "A");
                declareTournament4Round1Winner(4, 6, "A");
                break;
            case 2:
                declareTournament4Round1Winner(0, 1, "A");
                declareTournament4Round1Winner(3, 6, "A");
                declareTournament4Round1Winner(4, 5, "A");
                break;
            case 3:
                declareTournament4Round1Winner(0, 5, "A");
                declareTournament4Round1Winner(1, 6, "A");
                declareTournament4Round1Winner(4, 2, "A");
                break;
            case 4:
                declareTournament4Round1Winner(0, 6, "A");
                declareTournament4Round1Winner(1, 3, "A");
                declareTournament4Round1Winner(2, 5, "A");
                break;
            case 5:
                declareTournament4Round1Winner(0, 3, "A");
                declareTournament4Round1Winner(1, 4, "A");
                declareTournament4Round1Winner(2, 6, "A");
                break;
            case 6:
                declareTournament4Round1Winner(0, 4, "A");
                declareTournament4Round1Winner(1, 5, "A");
                declareTournament4Round1Winner(2, 3, "A");
                break;


        }


    }
    /// <summary>
    /// Same eight-index group B rotation as tournament 1, driven by tournament4MatchNumber.
    /// </summary>
    public void grpBtournament4Results()
    {

        switch (MatchConstants.tournament4MatchNumber)
        {
            case 0:
                declareTournament4Round1Winner(0, 7, "B");
                declareTournament4Round1Winner(1, 2, "B");
                declareTournament4Round1Winner(3, 4, "B");
                declareTournament4Round1Winner(5, 6, "B");
                break;
            case 1:
                declareTournament4Round1Winner(1, 7, "B");
                declareTournament4Round1Winner(0, 2, "B");
                declareTournament4Round1Winner(3, 5, "B");
                declareTournament4Round1Winner(4, 6, "B");
                break;
            case 2:
                declareTournament4Round1Winner(2, 7, "B");
                declareTournament4Round1Winner(0, 1, "B");
                declareTournament4Round1Winner(3, 6, "B");
                declareTournament4Round1Winner(4, 5, "B");
                break;
            case 3:
                declareTournament4Round1Winner(3, 7, "B");
                declareTournament4Round1Winner(0, 5, "B");
                declareTournament4Round1Winner(1, 6, "B");
                declareTournament4Round1Winner(4, 2, "B");
                break;
            case 4:
                declareTournament4Round1Winner(4, 7, "B");
                declareTournament4Round1Winner(0, 6, "B");
                declareTournament4Round1Winner(1, 3, "B");
                declareTournament4Round1Winner(2, 5, "B");
                break;
            case 5:
                declareTournament4Round1Winner(5, 7, "B");
                declareTournament4Round1Winner(0, 3, "B");
                declareTournament4Round1Winner(1, 4, "B");
                declareTournament4Round1Winner(2, 6, "B");
                break;
            case 6:
                declareTournament4Round1Winner(6, 7, "B");
                declareTournament4Round1Winner(0, 4, "B");
                declareTournament4Round1Winner(1, 5, "B");
                declareTournament4Round1Winner(2, 3, "B");
                break;


        }
    }
    /// <summary>
    /// Same five-index super six rotation as tournament 1, driven by tournament4MatchNumber.
    /// </summary>
    public void tournament4SuperSixResults()
    {
        switch (MatchConstants.tournament4MatchNumber)
        {
            case 0:
                declareWinnerSuperSixMatchesTournament4(1, 2);
                declareWinnerSuperSixMatchesTournament4(3, 4);
                break;
            case 1:
                declareWinnerSuperSixMatchesTournament4(0, 3);
                declareWinnerSuperSixMatchesTournament4(2, 4);
                break;
            case 2:
                declareWinnerSuperSixMatchesTournament4(0, 4);
                declareWinnerSuperSixMatchesTournament4(1, 3);
                break;
            case 3:
                declareWinnerSuperSixMatchesTournament4(0, 2);
                declareWinnerSuperSixMatchesTournament4(1, 4);
                break;
            case 4:
                declareWinnerSuperSixMatchesTournament4(0, 1);
                declareWinnerSuperSixMatchesTournament4(2, 3);
                break;


        }
    }

    /// <summary>
    /// Gives 3 points to one of the two indices at random in the tournament 1 super six table and
    /// returns the winning index; the loser's total stays as it was. The saved array must be longer
    /// than both indices.
    /// </summary>
    public int declareWinnerSuperSixMatchesTournament1(int team1, int team2)
    {
        int[] team = { team1, team2 };
        int[] tempPoints = PlayerPrefsX.GetIntArray(PlayerPrefTerms.TOURNAMENT1_SUPER_SIX_OPPONENT_POINTS);
        // Range with int arguments excludes the upper bound, so this yields 0 or 1, picking team1
        // or team2 with equal odds. For the pair (0,3), a 1 gives index 3 the 3 points.
        int randomNumber = UnityEngine.Random.Range(0, 2);
        tempPoints[team[randomNumber]] = tempPoints[team[randomNumber]] + 3;
        if (randomNumber == 0)
        {
            tempPoints[team[1]] = tempPoints[team[1]] + 0;
        }
        else
        {
            tempPoints[team[0]] = tempPoints[team[0]] + 0;
        }
        // Each call reloads the table before changing it, so several declare calls in one round
        // build on each other's awards.
        PlayerPrefsX.SetIntArray(PlayerPrefTerms.TOURNAMENT1_SUPER_SIX_OPPONENT_POINTS, tempPoints);
        // The return value is the winning team index itself, not the 0 or 1 that was drawn.
        return team[randomNumber];
    }

    /// <summary>
    /// Same random 3-point award as the tournament 1 super six method, applied to the tournament 4
    /// super six table.
    /// </summary>
    public int declareWinnerSuperSixMatchesTournament4(int team1, int team2)
    {
        int[] team = { team1, team2 };
        int[] tempPoints = PlayerPrefsX.GetIntArray(PlayerPrefTerms.TOURNAMENT4_SUPER_SIX_OPPONENT_POINTS);
        int randomNumber = UnityEngine.Random.Range(0, 2);
        tempPoints[team[randomNumber]] = tempPoints[team[randomNumber]] + 3;
        if (randomNumber == 0)
        {
            tempPoints[team[1]] = tempPoints[team[1]] + 0;
        }
        else
        {
            tempPoints[team[0]] = tempPoints[team[0]] + 0;
        }
        PlayerPrefsX.SetIntArray(PlayerPrefTerms.TOURNAMENT4_SUPER_SIX_OPPONENT_POINTS, tempPoints);
        return team[randomNumber];
    }


    /// <summary>
    /// Chooses the tournament 1 table by grp: "A" selects group A, and any other value, null
    /// included, selects group B. A random side gets 3 points, the table is saved under the key it
    /// was read from, and the winning index is returned.
    /// </summary>
    public int declareTournament1Round1Winner(int team1, int team2, string grp)
    {
        int[] team = { team1, team2 };
        int[] tempPoints = new int[8];
        if (grp == "A")
        {
            tempPoints = PlayerPrefsX.GetIntArray(PlayerPrefTerms.TOURNAMENT1_GROUP_A_OPPONENT_POINTS);
        }
        else
        {
            tempPoints = PlayerPrefsX.GetIntArray(PlayerPrefTerms.TOURNAMENT1_GROUP_B_OPPONENT_POINTS);
        }
        // Yields 0 or 1; for the pair (5, 6) a 0 adds 3 to index 5 and the method returns 5.
        int randomNumber = UnityEngine.Random.Range(0, 2);
        tempPoints[team[randomNumber]] = tempPoints[team[randomNumber]] + 3;
        if (randomNumber == 0)
        {
            tempPoints[team[1]] = tempPoints[team[1]] + 0;
        }
        else
        {
            tempPoints[team[0]] = tempPoints[team[0]] + 0;
        }
        // The grp test is repeated so the table is written back under the same key it was loaded
        // from.
        if (grp == "A")
        {
            PlayerPrefsX.SetIntArray(PlayerPrefTerms.TOURNAMENT1_GROUP_A_OPPONENT_POINTS, tempPoints);
        }
        else
        {
            PlayerPrefsX.SetIntArray(PlayerPrefTerms.TOURNAMENT1_GROUP_B_OPPONENT_POINTS, tempPoints);
        }
        return team[randomNumber];
    }

    /// <summary>
    /// Tournament 4 version of the group award, with the same grp rule ("A" or else group B) and
    /// the same random 3-point win, applied to the tournament 4 group tables.
    /// </summary>
    public int declareTournament4Round1Winner(int team1, int team2, string grp)
    {
        int[] team = { team1, team2 };
        // Group A indices go up to 6 and group B indices up to 7, so the saved tables need at
        // least 7 and 8 entries.
        int[] tempPoints = new int[8];
        if (grp == "A")
        {
            tempPoints = PlayerPrefsX.GetIntArray(PlayerPrefTerms.TOURNAMENT4_GROUP_A_OPPONENT_POINTS);
        }
        else
        {
            tempPoints = PlayerPrefsX.GetIntArray(PlayerPrefTerms.TOURNAMENT4_GROUP_B_OPPONENT_POINTS);
        }
        int randomNumber = UnityEngine.Random.Range(0, 2);
        tempPoints[team[randomNumber]] = tempPoints[team[randomNumber]] + 3;
        if (randomNumber == 0)
        {
            tempPoints[team[1]] = tempPoints[team[1]] + 0;
        }
        else
        {
            tempPoints[team[0]] = tempPoints[team[0]] + 0;
        }
        if (grp == "A")
        {
            PlayerPrefsX.SetIntArray(PlayerPrefTerms.TOURNAMENT4_GROUP_A_OPPONENT_POINTS, tempPoints);
        }
        else
        {
            PlayerPrefsX.SetIntArray(PlayerPrefTerms.TOURNAMENT4_GROUP_B_OPPONENT_POINTS, tempPoints);
        }
        return team[randomNumber];
    }
}
