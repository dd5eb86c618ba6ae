/*
 * Starts fielding play when a live, legal ball that has not been hit first enters this trigger,
 * sometimes adding a fielder cheer.
 */
using UnityEngine;

public class OutOfWicketCollider : MonoBehaviour
{
    public static bool isHit;

    public MatchPlay matchPlayer;

    private void Start()
    {
    }

    private void OnTriggerEnter(Collider col)
    {
        if (col.name == "Ball" && !isHit && !MatchPlay.isWide && !MatchPlay.isBowled)
        {
            // Rolls 1-10, and results 6-10 give an even chance of the sound.
            int roll = Random.Range(1, 11);
            if (roll >= 6)
            {
                SoundManager.PlayFielderSound(matchPlayer.oppTeam.fielderEncourageSound);
            }
            matchPlayer.matchManager.playBall();
        }
    }

    private void Update()
    {
    }
}
