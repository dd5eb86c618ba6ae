/*
 * On Start, hides every wide-stump option and then shows one chosen at random.
 */
using UnityEngine;

	public class WideStumpsHandler : MonoBehaviour
	{
		public GameObject[] wideStumpOptions;

		void Start ()
		{
			ChooseWideStumps ();      
		}

		void ChooseWideStumps ()
		{
			int id = Random.Range (0, wideStumpOptions.Length);
			for (int i = 0; i < wideStumpOptions.Length; i++) {
				wideStumpOptions [i].SetActive (false);
			} 
			// An empty array makes this index throw.
			wideStumpOptions [id].SetActive (true);
		}

	}
