/// <summary>
/// Feedback screen state; the back key is ignored while it is open.
/// </summary>
public class Feedback
{
	public static bool isFeedbackOpen;
}
