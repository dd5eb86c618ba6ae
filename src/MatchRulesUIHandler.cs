using UnityEngine;
using UnityEngine.UI;

public class MatchRulesUIHandler : MonoBehaviour
{
	public Text matchLengthText;

	public Text totalWicketsText;

	private void OnEnable()
	{
		// The 5-wicket arcade plays 5 overs and 5 wickets; the 1-wicket arcade is unlimited balls and 1 wicket.
		if (GameConstants.currentMode == ModesEnum.ArcadeMode1)
		{
			matchLengthText.text = "5 Overs";
			totalWicketsText.text = "5 Wickets";
		}
		else
		{
			matchLengthText.text = "Unlimited Balls";
			totalWicketsText.text = "1 Wicket";
		}
	}
}
