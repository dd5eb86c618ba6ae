// Stand-in for the Zapr data SDK plug-in: its service start and UI refresh are logged.
using UnityEngine;

public class ZaprDataSdkPlugin : MonoBehaviour
{
	public void startZaprService()
	{
		Debug.Log("Zapr: service started");
	}
}

public class ZaprUiUtils
{
	public void updateUi()
	{
		Debug.Log("Zapr: UI updated");
	}
}
