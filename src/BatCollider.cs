/*
 * Turns bat contact with the ball into one shot outside the tutorial. The ball is hidden, the hit
 * sound plays, and ShotCalculator receives the stored bat and ball timings. The static isHit lock
 * then blocks further hits until NeutralizeHit lifts it 1.5 seconds later. In the tutorial the
 * ball is handed to TutorialManager instead.
 */
using UnityEngine;
using System.Collections;

public class BatCollider : MonoBehaviour {
	public ShotCalculator shotCalc;
    public TutorialManager tutManager;
    public static bool isHit = false;
    public AudioClip hitSound;

    // Use this for initialization
    void Start () {
	
	}

    void OnTriggerEnter(Collider col)
    {
        if (col.name == "Ball" && isHit == false)
        {
            if (GameConstants.currentParentMode != GameConstants.GameModes.Tutorial)
            {
                col.transform.gameObject.SetActive(false);
                SoundManager.PlayBatHit(hitSound);
                print("Colname: " + (col.transform.name));
                // Runs on this bat, so the wait still completes after the ball is deactivated
                // above.
                StartCoroutine(NeutralizeHit(col.gameObject));
                shotCalc.CalculateShot(FetchShotTiming.GetBallTiming(), FetchShotTiming.GetBatTiming(), GameConstants.currentUsedBall, GameConstants.currentUsedBat);
                BatCollider.isHit = true;
            }
            else if (GameConstants.currentParentMode == GameConstants.GameModes.Tutorial)
            {
                print("Tutorial Mode Hit");
                tutManager.PlayShotBall(col);
            }
        }
    }

    public IEnumerator NeutralizeHit(GameObject ball)
    {
        yield return new WaitForSeconds(1.5f);
        BatCollider.isHit = false;
        ball.gameObject.SetActive(true);
    }

    // Update is called once per frame
    void Update () {
	
	}
}
