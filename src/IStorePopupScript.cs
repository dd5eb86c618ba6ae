/// <summary>
/// A store item's buy popup.
/// </summary>
public interface IStorePopupScript
{
	void enableDisableButton ();

	void buyButtonHandler ();

	void checkUnlockCondition (int foursrequired, int sixesrequired, int coinsrequired);
}
