// Stand-in for the Unity UI Extensions HorizontalScrollSnap: holds the fields the game sets.
namespace UnityEngine.UI.Extensions
{
	public class HorizontalScrollSnap : MonoBehaviour
	{
		public int StartingScreen;
		public bool JumpOnEnable;
	}
}
