/// <summary>
/// Store stumps; the value is the index in MatchPlay.Stumps and the currentStumpID pref.
/// </summary>
public enum StumpVariations
{
	Sticks,
	Tyre,
	Bricks,
	Basket
}
