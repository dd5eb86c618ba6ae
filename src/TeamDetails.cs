/*
 * Holds one team's standing row: name, matches and points behind plain get/set properties with no
 * checks, plus public rank, id, win, loss and group fields.
 */
using UnityEngine;

public class TeamDetails
{
    public int rank;
    public string id;
    private string teamName;
    private int teamMatches;
    public int teamMatchesWon;
    public int teamMatchesLost;
    private int teamPoints;
    public string groupName;

    public TeamDetails()
    {}

    /// <summary>
    /// Sets only name, matches, points and group, where the group defaults to empty; rank, id, wins
    /// and losses keep their defaults of 0 or null.
    /// </summary>
    public TeamDetails(string name, int matches, int points, string grp = "")
    {
        TeamName = name;
        TeamMatches = matches;
        TeamPoints = points;
        groupName = grp;
    }

    public string TeamName
    {
        get
        {
            return teamName;
        }
        set
        {
            teamName = value;
        }
    }

    public int TeamMatches
    {
        get
        {
            return teamMatches;
        }
        set
        {
            teamMatches = value;
        }
    }

    public int TeamPoints
    {
        get
        {
            return teamPoints;
        }
        set
        {
            teamPoints = value;
        }
    }
}
