/*
 * Keeps the latest ball and bat timings in shared static fields, exposed through public getters;
 * both start at 0.
 */
using UnityEngine;

public class FetchShotTiming : MonoBehaviour
{
    static int ballTiming = 0;
    static int batTiming = 0;
    void SetBallTiming(int t)
    {
        ballTiming = t;
    }
    void SetBatTiming(int t)
    {
        batTiming = t;
    }

    public static int GetBallTiming()
    {
        return ballTiming;
    }

    public static int GetBatTiming()
    { 
        return batTiming;
    }
}
