using System.Collections.Generic;

/// <summary>
/// One tournament of the roster: its teams (slot 0 is the player), stages and progress; saved as XML.
/// </summary>
public class TournamentInfo
{
	public int index;
	public string name;
	public TourneyStatus status;
	public TourneyStatus lastStatus;
	public int unlockCost;
	public int reward;
	public TeamTypeEnum teamType;
	public bool isUmpireHired;
	public string[] stageNames;
	public List<TeamDetails> teams = new List<TeamDetails> ();
	public List<List<Fixture>> stageFixtures = new List<List<Fixture>> ();
	public int currentStage;
	public int currentMatch;
}
