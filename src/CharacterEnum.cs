/// <summary>
/// The batsmen a team can field.
/// </summary>
public enum CharacterEnum
{
	Boy01,
	Boy02,
	Boy03,
	Boy04,
	Boy05,
	Girl01
}
