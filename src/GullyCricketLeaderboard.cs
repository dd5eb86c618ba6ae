/*
 * Holds leaderboard rows and builds a placeholder board of ten rows from locally stored team
 * names, with random match counts and points that fall from 50 by 5 per row.
 */
using System;
using System.Collections.Generic;

public class GullyCricketLBScore
{
    public string ID;
    public int rank;
    public string teamName;
    public int matchesPlayed;
    public int matchesWon;
    public int points;
}

public class GullyCricketLeaderboard
{
    public List<GullyCricketLBScore> scores;

    /// <summary>
    /// Row i takes dwnldTeams[i % length], so three stored names repeat as 0,1,2,0,1,...; at least
    /// one name must be stored, and ID and rank stay unset.
    /// </summary>
    public List<GullyCricketLBScore> GetDummyLeaderBoard()
    {
        string[] dwnldTeams = PlayerPrefsX.GetStringArray(PlayerPrefTerms.DOWNLOADED_TEAMS);
        List<GullyCricketLBScore> dummyScores = new List<GullyCricketLBScore>();

        for (int i = 0; i < 10; i++)
        {
            dummyScores.Add(new GullyCricketLBScore()
            {
                teamName = dwnldTeams[i % dwnldTeams.Length],
                matchesPlayed = UnityEngine.Random.Range(0, 50),
                matchesWon = UnityEngine.Random.Range(0, 50),
                points = (10 - i) * 5
            });
        }

        return dummyScores;
    }
}
