/// <summary>
/// A store tab (bats, balls, stumps): get, equip and redraw its items.
/// </summary>
public interface IStoreScreenUI
{
	void getItemHandler (int item);

	void equipHandler (int item);

	void refreshButtons (string s = "");

	void hideAllPopups ();

	void unEquipItem ();
}
