/// <summary>
/// Store bats; the value is the bat's index in Batsman.batSprites and the currentBatID pref.
/// </summary>
public enum BatVariations
{
	WoodenPlank,
	DhobiBat,
	MetalPipe,
	PlasticToy,
	RookieBat,
	SuperBat
}
