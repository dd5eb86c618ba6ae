/*
 * Sets up and runs the opposing side for a batting match: on load it shuffles the fielding spots,
 * activates one bowler and four fielders, and has the shot calculator rescan the field. ThrowBall
 * starts a repeating delivery loop. Each delivery resets the shared static hit and extra flags,
 * bowls, then updates the static balls-in-over and balls-available counters according to wide,
 * no-ball and game mode. When an over passes six counted balls, OverChange draws a different
 * random bowler, which also reshuffles the field, and advances the over count.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class OpponentTeamManager : MonoBehaviour
{
    /// <summary>
    /// Member order matches the indices of bowlers and fielders, since SelectBowler casts the value
    /// to int and compares it with the loop index.
    /// </summary>
    public enum OpponentPlayersList
    {
        Player01,
        Player02,
        Player03,
        Player04,
        Player05
    }

    public Bowler currentBowler;

    public Transform fielderParent;

    public Transform bowlerParent;

    public MatchPlay matchPlayer;

    public AudioClip fielderEncourageSound;

    public AudioClip fieldersAppeal;

    /// <summary>
    /// Static and read here only to pick the moving-extras side, by matching it against ballsLeft
    /// and ballsRight.
    /// </summary>
    public static int ballID;

    /// <summary>
    /// Paired with fielders by index: the selected slot shows its bowler and hides its fielder, and
    /// every other slot does the opposite.
    /// </summary>
    public Bowler[] bowlers = new Bowler[5];

    public Fielder[] fielders = new Fielder[5];

    /// <summary>
    /// Shuffled in place on every bowler selection, and only the first fielders.Length entries
    /// receive a fielder, so this must hold at least as many spots as there are fielders.
    /// </summary>
    public Transform[] fielderPositionCoordinates = new Transform[8];

    /// <summary>
    /// Only ballsLeft and ballsRight are tested in ThrowTheBall, so any ballID outside 1-6 falls
    /// through to the Centre case.
    /// </summary>
    private List<int> ballsCentre = new List<int>
	{
		7, 8, 9, 10, 11, 12, 13, 14
	};

    private List<int> ballsLeft = new List<int>
	{
		1, 2, 3
	};

    private List<int> ballsRight = new List<int>
	{
		4, 5, 6
	};

    private void Awake()
    {
        // Runs ahead of LoadTeam, whose SelectBowler reads GameConstants.currentUsedBall.
        GameConstants.GetEquipment();
        MatchConstants.isMatchStarted = true;
        LoadTeam();
    }

    private void LoadTeam()
    {
        SelectBowler(OpponentPlayersList.Player04);
        Debug.Log("Loaded Bowler");
    }

    private void SelectBowler(OpponentPlayersList oppBowler)
    {
        // The reshuffle comes first so the fielders are in their new spots before
        // ScanFielderPositions runs at the end.
        RandomizePlacements();
        for (int i = 0; i < bowlers.Length; i++)
        {
            if (i == (int)oppBowler)
            {
                bowlers[i].SetBall(GameConstants.currentUsedBall);
                bowlers[i].gameObject.SetActive(true);
                currentBowler = bowlers[i];
                Debug.Log("CurrentBowler: " + currentBowler);
                fielders[i].gameObject.SetActive(false);
            }
            else
            {
                bowlers[i].gameObject.SetActive(false);
                fielders[i].gameObject.SetActive(true);
                Debug.Log("i: " + i + " " + fielders[i].fielderPos);
            }
        }
        matchPlayer.shotCalc.ScanFielderPositions();
    }

    private void RandomizePlacements()
    {
        for (int i = 0; i < fielderPositionCoordinates.Length; i++)
        {
            Transform current = fielderPositionCoordinates[i];
            // The int overload of Random.Range excludes its upper bound, so swapIndex runs from i
            // to Length-1, giving a Fisher-Yates shuffle in which every ordering is equally
            // likely.
            int swapIndex = Random.Range(i, fielderPositionCoordinates.Length);
            fielderPositionCoordinates[i] = fielderPositionCoordinates[swapIndex];
            fielderPositionCoordinates[swapIndex] = current;
        }
        for (int j = 0; j < fielders.Length; j++)
        {
            fielders[j].SetPos(fielderPositionCoordinates[j]);
        }
    }

    public void ThrowBall()
    {
        if (!GameConstants.isPaused)
        {
            MatchPlay.isNo = false;
            MatchPlay.isWide = false;
            // The first delivery comes after 0.1 s and then one every 5 s until StopBall cancels
            // it.
            InvokeRepeating("ThrowTheBall", 0.1f, 5f);
            currentBowler.ballSprite.gameObject.SetActive(false);
        }
    }

    public void StopBall()
    {
        CancelInvoke("ThrowTheBall");
        currentBowler.ballSprite.gameObject.SetActive(false);
    }

    private void ThrowTheBall()
    {
        if (!MatchConstants.isMatchStarted)
        {
            Debug.Log("THROW BALL INVOKE");
        }
        // Cleared on the first delivery, so the log above appears on every later one.
        MatchConstants.isMatchStarted = false;
        // All per-delivery flags are reset before Bowl(), because the wide and no-ball flags are
        // read right after it to choose the branch below.
        for (int i = 0; i < matchPlayer.ExtraElements.Count; i++)
        {
            matchPlayer.ExtraElements[i].extraElementHit = false;
        }
        Extras.movingExtraHit = false;
        BatCollider.isHit = false;
        MatchPlay.bBatsmanBusy = false;
        OutOfWicketCollider.isHit = false;
        MatchPlay.isBowled = false;
        MatchPlay.isWide = false;
        currentBowler.Bowl();

        Debug.Log("THROW THE BALL: " + MatchPlay.GetBallsInOver());
        // The count goes up first and the wide and no-ball branches take it back. For example, 3
        // becomes 4, then 3 again on a wide.
        MatchPlay.SetBallsInOver(MatchPlay.GetBallsInOver() + 1);
        if (MatchPlay.isWide)
        {
            MatchPlay.SetBallsInOver(MatchPlay.GetBallsInOver() - 1);
            if (GameConstants.currentParentMode == GameConstants.GameModes.TournamentMode || GameConstants.currentParentMode == GameConstants.GameModes.GullyKaRajaMode)
            {
                TournamentMatchUIScript.extraRuns++;
            }
            matchPlayer.umpireGuy.UmpireRuns(UmpireActions.Wide);
            StartCoroutine(matchPlayer.DisplayWide());
            // Outside the 5-wicket arcade, Tournament and Gully modes the balls counter runs up on legal
            // balls, so taking one off here keeps an extra from counting.
            if (GameConstants.currentMode != ModesEnum.ArcadeMode1 && GameConstants.currentParentMode != GameConstants.GameModes.TournamentMode && GameConstants.currentParentMode != GameConstants.GameModes.GullyKaRajaMode)
            {
                MatchManagerScript.totalBallsAvailable--;
            }
        }
        else if (MatchPlay.isNo)
        {
            MatchPlay.SetBallsInOver(MatchPlay.GetBallsInOver() - 1);
            if (GameConstants.currentParentMode == GameConstants.GameModes.TournamentMode || GameConstants.currentParentMode == GameConstants.GameModes.GullyKaRajaMode)
            {
                TournamentMatchUIScript.extraRuns++;
            }
            MatchPlay.isNo = false;
            matchPlayer.umpireGuy.UmpireRuns(UmpireActions.NoBall);
            StartCoroutine(matchPlayer.DisplayNo());
            if (GameConstants.currentMode != ModesEnum.ArcadeMode1 && GameConstants.currentParentMode != GameConstants.GameModes.TournamentMode && GameConstants.currentParentMode != GameConstants.GameModes.GullyKaRajaMode)
            {
                MatchManagerScript.totalBallsAvailable--;
            }
        }
        else if (MatchPlay.GetBallsInOver() > 6)
        {
            OverChange();
        }
        else if (GameConstants.currentMode == ModesEnum.ArcadeMode1 || GameConstants.currentParentMode == GameConstants.GameModes.TournamentMode || GameConstants.currentParentMode == GameConstants.GameModes.GullyKaRajaMode)
        {
            MatchManagerScript.totalBallsAvailable--;
        }
        else
        {
            MatchManagerScript.totalBallsAvailable++;
        }
        // Runs on the first ball of every over after the first. For example, ballID 2 gives Left,
        // 5 gives Right, and 9 gives Centre.
        if (MatchPlay.GetBallsInOver() == 1 && matchPlayer.GetOvers() >= 1)
        {
            if (ballsLeft.Contains(ballID))
            {
                matchPlayer.SetMovingExtras("Left");
            }
            else if (ballsRight.Contains(ballID))
            {
                matchPlayer.SetMovingExtras("Right");
            }
            else
            {
                matchPlayer.SetMovingExtras("Centre");
            }
        }
    }

    public void OverChange()
    {
        MatchConstants.showScoreBoard = false;
        StartCoroutine(matchPlayer.BowlerChangePause());
        bool bowlerChanged = false;
        Bowler previousBowler = currentBowler;
        while (!bowlerChanged)
        {
            // Draws 1-5 inclusive. Every draw calls SelectBowler, so the field is reshuffled and
            // rescanned even when the same bowler comes up again and the loop repeats.
            int bowlerNumber = Random.Range(1, 6);
            switch (bowlerNumber)
            {
                case 1:
                    SelectBowler(OpponentPlayersList.Player01);
                    break;
                case 2:
                    SelectBowler(OpponentPlayersList.Player02);
                    break;
                case 3:
                    SelectBowler(OpponentPlayersList.Player03);
                    break;
                case 4:
                    SelectBowler(OpponentPlayersList.Player04);
                    break;
                case 5:
                    SelectBowler(OpponentPlayersList.Player05);
                    break;
            }
            if (previousBowler != currentBowler)
            {
                bowlerChanged = true;
                // Tests currentMode rather than currentParentMode, so only these specific Gully
                // modes skip the scoreboard and "New Over" display.
                if (GameConstants.currentMode != ModesEnum.GullyKaRajaMode && GameConstants.currentMode != ModesEnum.Gully1 && GameConstants.currentMode != ModesEnum.Gully2 && GameConstants.currentMode != ModesEnum.Gully3)
                {
                    matchPlayer.tournamentUIScript.SetScoreboard();
                    StartCoroutine(matchPlayer.DisplayRuns("New Over"));
                }
            }
        }
        // The reset happens only after a different bowler is in place.
        MatchPlay.SetBallsInOver(0);
        matchPlayer.SetOvers(matchPlayer.GetOvers() + 1);
    }

    public void FielderAct(Fielder fielder, FielderActions actionName, float fielderActionDelay)
    {
        StartCoroutine(FielderCatchAction(fielderActionDelay, actionName, fielder));
    }

    public void FielderAct(FielderActions actionName)
    {
        // Indexes fielders with the bowlers loop, so both arrays need the same length. The current
        // bowler's slot and hidden fielders are skipped.
        for (int i = 0; i < bowlers.Length; i++)
        {
            if (bowlers[i] != currentBowler && fielders[i].gameObject.activeSelf)
            {
                fielders[i].FielderAction(actionName);
            }
        }
    }

    /// <summary>
    /// Waits in scaled game time before the given fielder performs the action.
    /// </summary>
    private IEnumerator FielderCatchAction(float secs, FielderActions action, Fielder fielder)
    {
        yield return new WaitForSeconds(secs);
        fielder.FielderAction(action);
    }

    public fielderStandingPositions GetFielderPosition(Fielder fielder)
    {
        return fielder.fielderPos;
    }
}
