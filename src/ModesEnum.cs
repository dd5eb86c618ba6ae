/// <summary>
/// The game mode being played: the two arcade modes, the six cups and the three gullies.
/// </summary>
public enum ModesEnum
{
	ArcadeMode1,
	ArcadeMode2,
	TournamentCup1,
	TournamentCup2,
	TournamentCup3,
	TournamentCup4,
	TournamentCup5,
	TournamentCup6,
	Gully1,
	Gully2,
	Gully3,
	GullyKaRajaMode
}
