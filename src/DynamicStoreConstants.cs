/*
 * Gives read-only access to store prices and pack amounts kept in PlayerPrefs. Every property
 * reads its key again on each call, so a value saved later shows on the next read. Nothing here
 * writes or caches.
 */
using UnityEngine;

/// <summary>
/// Store prices and pack values from the store feed, as LoadDynamicValues saves them in PlayerPrefs.
/// </summary>
public class DynamicStoreConstants
{
	/// <summary>
	/// Bats have keys for 2 to 6 only, with none for bat 1, and balls and stumps likewise start at
	/// 2. A key not yet saved reads as 0, PlayerPrefs.GetInt's default.
	/// </summary>
	public static int bat2Coins { get { return PlayerPrefs.GetInt ("bat2Coins"); } }
	public static int bat3Coins { get { return PlayerPrefs.GetInt ("bat3Coins"); } }
	public static int bat4Coins { get { return PlayerPrefs.GetInt ("bat4Coins"); } }
	public static int bat5Coins { get { return PlayerPrefs.GetInt ("bat5Coins"); } }
	public static int bat6Coins { get { return PlayerPrefs.GetInt ("bat6Coins"); } }
	public static int ball2Coins { get { return PlayerPrefs.GetInt ("ball2Coins"); } }
	public static int ball3Coins { get { return PlayerPrefs.GetInt ("ball3Coins"); } }
	public static int ball4Coins { get { return PlayerPrefs.GetInt ("ball4Coins"); } }
	public static int ball5Coins { get { return PlayerPrefs.GetInt ("ball5Coins"); } }
	public static int stumps2Coins { get { return PlayerPrefs.GetInt ("stumps2Coins"); } }
	public static int stumps3Coins { get { return PlayerPrefs.GetInt ("stumps3Coins"); } }
	public static int stumps4Coins { get { return PlayerPrefs.GetInt ("stumps4Coins"); } }
	/// <summary>
	/// Coin packs 1 to 5 have only a Value key.
	/// </summary>
	public static int coins1Value { get { return PlayerPrefs.GetInt ("coins1Value"); } }
	public static int coins2Value { get { return PlayerPrefs.GetInt ("coins2Value"); } }
	public static int coins3Value { get { return PlayerPrefs.GetInt ("coins3Value"); } }
	public static int coins4Value { get { return PlayerPrefs.GetInt ("coins4Value"); } }
	public static int coins5Value { get { return PlayerPrefs.GetInt ("coins5Value"); } }
	/// <summary>
	/// Rematch pack N has both a Coins key and a Value key under the same N, read separately.
	/// </summary>
	public static int rematch1Coins { get { return PlayerPrefs.GetInt ("rematch1Coins"); } }
	public static int rematch2Coins { get { return PlayerPrefs.GetInt ("rematch2Coins"); } }
	public static int rematch3Coins { get { return PlayerPrefs.GetInt ("rematch3Coins"); } }
	public static int rematch4Coins { get { return PlayerPrefs.GetInt ("rematch4Coins"); } }
	public static int rematch5Coins { get { return PlayerPrefs.GetInt ("rematch5Coins"); } }
	public static int rematch1Value { get { return PlayerPrefs.GetInt ("rematch1Value"); } }
	public static int rematch2Value { get { return PlayerPrefs.GetInt ("rematch2Value"); } }
	public static int rematch3Value { get { return PlayerPrefs.GetInt ("rematch3Value"); } }
	public static int rematch4Value { get { return PlayerPrefs.GetInt ("rematch4Value"); } }
	public static int rematch5Value { get { return PlayerPrefs.GetInt ("rematch5Value"); } }
}
