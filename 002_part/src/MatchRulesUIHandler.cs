using UnityEngine;
using UnityEngine.UI;

public class MatchRulesUIHandler : MonoBehaviour
{
	public Text matchLengthText;

	public Text totalWicketsText;

	private void Start()
	{
		// Gully 1 plays 5 overs and 5 wickets; every other mode is unlimited balls and 1 wicket.
		// Read only once in Start.
		if (GameConstants.currentMode == ModesEnum.Gully1)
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
