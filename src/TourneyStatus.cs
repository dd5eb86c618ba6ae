/// <summary>
/// Progress of one tournament.
/// </summary>
public enum TourneyStatus
{
	Locked,
	Unlocked,
	OnGoing,
	Won,
	Lost
}
