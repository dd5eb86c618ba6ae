/*
 * Declares a MonoBehaviour with no members, so attaching it adds no behavior.
 */
using UnityEngine;
using SimpleJSON;

	public class MainMenuUIHandler : MonoBehaviour
	{
		
	}
