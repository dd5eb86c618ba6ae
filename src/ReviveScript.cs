/*
 * Shows a countdown popup after a wicket and freezes game time while the player either skips or
 * watches a rewarded video. Skipping, or the clock running out, resumes play at 0.9 time scale and
 * starts the batsman-out sequence.
 */
using UnityEngine;
using UnityEngine.UI;

public class ReviveScript : MonoBehaviour
{
    public MatchPlay matchPlayManager;
    public GameObject reviveScreen;

    public Image clock;

    private float lerpVal;

    public static bool hasRevived;

    private void Start()
    {
    }

    public void Skip()
    {
        GAHelper.LogEvent("Revive - Skip", "User taps on Revive Skip button");
        Time.timeScale = 0.9f;
        matchPlayManager.StartBatsmanOutSequenceFromReviveScreen();
        gameObject.SetActive(false);
    }

    public void WatchVideo()
    {
        GameConstants.reviveVideoCount++;
        AdMaker.ShowRewardedVideo();
        gameObject.SetActive(false);
    }

    private string GetModeSTR()
    {
        return GameConstants.GetChapternameLevelNum();
    }

    public static void GetRewardRevive()
    {
        Time.timeScale = 0.9f;
    }

    public void ActivateReviveScreen()
    {
        GAHelper.LogEvent("Revive - popup", "User sees Revive Popup on lose wicket screen");
        Time.timeScale = 0f;
        hasRevived = false;
        gameObject.SetActive(true);
    }

    private void Update()
    {
        // Advances per frame rather than per second, so it keeps running while timeScale is 0. At
        // 0.002 a frame the clock empties in about 500 frames, then Skip is called.
        if (clock.fillAmount > 0f)
        {
            clock.fillAmount = Mathf.Lerp(1f, 0f, lerpVal);
            lerpVal += 0.002f;
        }
        else if (clock.fillAmount <= 0f)
        {
            Skip();
        }
    }
}
