/*
 * Declares a MonoBehaviour with no members, so attaching it adds no behavior.
 */
using UnityEngine;
using UnityEngine.UI;

	public class TournamentMenuBtnScript : MonoBehaviour
	{
  
	}
