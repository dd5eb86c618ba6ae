/// <summary>
/// Base of the match events sent through the Messenger.
/// </summary>
public class GameEvent
{
}
