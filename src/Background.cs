/*
 * Activates one ground object and picks sprite variants for the two layers of each ground, both
 * based on the current mode in GameConstants. ChooseGround also stores the chosen ground in
 * MatchPlay.currentBackground, so other code knows which background is in play. Tournament matches
 * get a random ground, arcade matches follow the static groundIDReference, each Gully mode has a
 * fixed ground, and any other mode falls back to the first. ChooseTheme sets all six layers to the
 * same sprite index, chosen by tournament cup.
 */
using UnityEngine;

public class Background : MonoBehaviour {
    public GameObject[] grounds = new GameObject[3];
    public SpriteRenderer bg01Layer0, bg01Layer1, bg02Layer0, bg02Layer1, bg03Layer0, bg03Layer1;
    /// <summary>
    /// One-based ground number read in arcade mode; there it must lie between 1 and grounds.Length,
    /// since the ground is looked up at groundIDReference - 1.
    /// </summary>
    public static int groundIDReference = 0;
    /// <summary>
    /// Each sprite array is indexed by theme: 0 is the default, and 1 to 3 go with tournament cups
    /// 4 to 6.
    /// </summary>
    public Sprite[] bg01Layer0Sprites = new Sprite[4];
    public Sprite[] bg01Layer1Sprites = new Sprite[4];
    public Sprite[] bg02Layer0Sprites = new Sprite[4];
    public Sprite[] bg02Layer1Sprites = new Sprite[4];
    public Sprite[] bg03Layer0Sprites = new Sprite[4];
    public Sprite[] bg03Layer1Sprites = new Sprite[4];

    private void Start() {
        ChooseGround();
        ChooseTheme();
    }

    void ChooseGround()
    {
        // All grounds are switched off first, so that only the ground chosen below ends up active.
        for (int i = 0; i < grounds.Length; i++)
        {
            grounds [i].SetActive (false);
        }
        if (GameConstants.currentParentMode == GameConstants.GameModes.TournamentMode) {
            // The integer overload leaves out the upper bound, so with three grounds rand is 0, 1
            // or 2; any value past 1 maps to Background03.
            int rand = Random.Range (0, grounds.Length);
            Debug.Log ("Random Ground ID: " + rand);

            if (rand == 0) {
                grounds [rand].SetActive (true);
                MatchPlay.currentBackground = BackgroundsEnum.Background01;
            } else if (rand == 1) {
                grounds [rand].SetActive (true);
                MatchPlay.currentBackground = BackgroundsEnum.Background02;
            }
            else {
                grounds [rand].SetActive (true);
                MatchPlay.currentBackground = BackgroundsEnum.Background03;
            }
        } else if (GameConstants.currentParentMode == GameConstants.GameModes.ArcadeMode) {
            // Example: groundIDReference 2 activates grounds[1] and selects Background02; any
            // value above 2 selects Background03.
            grounds [groundIDReference-1].SetActive (true);
            if (groundIDReference == 1) {
                MatchPlay.currentBackground = BackgroundsEnum.Background01;
            }
            else if(groundIDReference == 2){
                MatchPlay.currentBackground = BackgroundsEnum.Background02;
            }
            else
            {
                MatchPlay.currentBackground = BackgroundsEnum.Background03;
            }
            Debug.Log("Ground Chosen: " + MatchPlay.currentBackground.ToString() + ", GroundRefID: " + groundIDReference);
        }
        else if (GameConstants.currentParentMode == GameConstants.GameModes.GullyKaRajaMode && GameConstants.currentMode == ModesEnum.Gully1) {
            grounds [0].SetActive (true);
            MatchPlay.currentBackground = BackgroundsEnum.Background01;
        }
        else if (GameConstants.currentParentMode == GameConstants.GameModes.GullyKaRajaMode && GameConstants.currentMode == ModesEnum.Gully2) {
            grounds [1].SetActive (true);
            MatchPlay.currentBackground = BackgroundsEnum.Background02;
        }
        else if (GameConstants.currentParentMode == GameConstants.GameModes.GullyKaRajaMode && GameConstants.currentMode == ModesEnum.Gully3) {
            grounds [2].SetActive (true);
            MatchPlay.currentBackground = BackgroundsEnum.Background03;
        }
        else
        {
            grounds [0].SetActive (true);
            MatchPlay.currentBackground = BackgroundsEnum.Background01;
        }
        Debug.Log("Ground Chosen: " + MatchPlay.currentBackground.ToString());
    }

    void ChooseTheme()
    {
        // Only cups 4, 5 and 6 of tournament mode use alternate sprites (indices 1, 2 and 3);
        // every other mode, earlier cups included, uses index 0.
        if (GameConstants.currentParentMode == GameConstants.GameModes.TournamentMode && GameConstants.currentMode == ModesEnum.TournamentCup4) {
            bg01Layer0.sprite = bg01Layer0Sprites [1];
            bg01Layer1.sprite = bg01Layer1Sprites [1];
            bg02Layer0.sprite = bg02Layer0Sprites [1];
            bg02Layer1.sprite = bg02Layer1Sprites [1];
            bg03Layer0.sprite = bg03Layer0Sprites [1];
            bg03Layer1.sprite = bg03Layer1Sprites [1];
        }
        else if (GameConstants.currentParentMode == GameConstants.GameModes.TournamentMode && GameConstants.currentMode == ModesEnum.TournamentCup5) {
            bg01Layer0.sprite = bg01Layer0Sprites [2];
            bg01Layer1.sprite = bg01Layer1Sprites [2];
            bg02Layer0.sprite = bg02Layer0Sprites [2];
            bg02Layer1.sprite = bg02Layer1Sprites [2];
            bg03Layer0.sprite = bg03Layer0Sprites [2];
            bg03Layer1.sprite = bg03Layer1Sprites [2];
        }
        else if (GameConstants.currentParentMode == GameConstants.GameModes.TournamentMode && GameConstants.currentMode == ModesEnum.TournamentCup6) {
            bg01Layer0.sprite = bg01Layer0Sprites [3];
            bg01Layer1.sprite = bg01Layer1Sprites [3];
            bg02Layer0.sprite = bg02Layer0Sprites [3];
            bg02Layer1.sprite = bg02Layer1Sprites [3];
            bg03Layer0.sprite = bg03Layer0Sprites [3];
            bg03Layer1.sprite = bg03Layer1Sprites [3];
        }
        else {
            bg01Layer0.sprite = bg01Layer0Sprites [0];
            bg01Layer1.sprite = bg01Layer1Sprites [0];
            bg02Layer0.sprite = bg02Layer0Sprites [0];
            bg02Layer1.sprite = bg02Layer1Sprites [0];
            bg03Layer0.sprite = bg03Layer0Sprites [0];
            bg03Layer1.sprite = bg03Layer1Sprites [0];
        }
    }
}
