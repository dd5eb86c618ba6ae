/*
 * Holds the bowler difficulty in one static field and sets it from the ratio of the current run
 * rate to the required one.
 */
using UnityEngine;
using UnityEngine.UI;


public class InGameBowlingDifficulty : MonoBehaviour
{
    static BowlerDifficultyLevel bowlerDiff;
	// Use this for initialization
	void Start ()
    {
	
	}

    public static void SetBowlerDifficulty(BowlerDifficultyLevel diff)
    {

        bowlerDiff = diff;
    }

    public static BowlerDifficultyLevel GetBowlerDifficulty()
    { 
        return bowlerDiff;
    }

    public static void CalculateBowlerDifficulty(float crr, float rrr)
    {
        // Example: crr 6 and rrr 8 give 0.75, which is MidEasy. With rrr 0 and crr 0 or above, the
        // ratio is Infinity or NaN, and both fall through to Hard.
        float runRateRatio = crr / rrr;

        if (runRateRatio <= 0.6f)
        {

            SetBowlerDifficulty(BowlerDifficultyLevel.Easy);
        }
        else if (runRateRatio > 0.6f && runRateRatio <= 0.9f)
        {

            SetBowlerDifficulty(BowlerDifficultyLevel.MidEasy);
        }
        else if (runRateRatio > 0.9f && runRateRatio <= 1.3f)
        {

            SetBowlerDifficulty(BowlerDifficultyLevel.Medium);
        }
        else 
        {

            SetBowlerDifficulty(BowlerDifficultyLevel.Hard);
        }
    }
	
	// Update is called once per frame
	void Update ()
    {        
	}
}
