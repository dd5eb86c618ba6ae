// The host's Store scene, loaded on top of the menu or the pause screen.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static partial class SceneTable
{
	/// <summary>
	/// Everything hangs under StoreObject, with one child per tab: BatScreen, BallScreen,
	/// StumpScreen, CoinScreen and RematchScreen.
	/// </summary>
	static void Store(SceneBuilder s)
	{
		// destroyShop removes the whole store by this object's name.
		StoreUIScript store = s.Add<StoreUIScript>("StoreObject");
		// StoreUnlockerScript shares its object with StoreUIScript.
		s.Add<StoreUnlockerScript>("StoreObject");
		store.noCoinPopup = s.Hidden("StoreObject/NoCoinPopup");
		Label(store.noCoinPopup, "NOT ENOUGH COINS");

		BatScreenUIScript bats = s.Add<BatScreenUIScript>("StoreObject/BatScreen");
		store.batScreen = bats.gameObject;
		// Each tab's Popups parent starts inactive, so its popups stay hidden until that parent is
		// shown.
		bats.popupParent = s.Hidden("StoreObject/BatScreen/Popups");
		bats.batParents = Items(s, "StoreObject/BatScreen/Bat", "Bat", 6);
		// Popups are numbered from their index: the five bat popups get currentBat 1 to 5, the
		// ball popups 1 to 4 and the stump popups 1 to 3.
		bats.batUnlockPopups = s.Many<BatPopupScript>("StoreObject/BatScreen/Popups/BatPopup", 5).Select((p, i) => { p.currentBat = i + 1; return p.gameObject; }).ToArray();

		BallScreenUIScript balls = s.Add<BallScreenUIScript>("StoreObject/BallScreen");
		store.ballScreen = balls.gameObject;
		balls.popupParent = s.Hidden("StoreObject/BallScreen/Popups");
		balls.ballParents = Items(s, "StoreObject/BallScreen/Ball", "Ball", 5);
		balls.ballUnlockPopups = s.Many<BallPopupScript>("StoreObject/BallScreen/Popups/BallPopup", 4).Select((p, i) => { p.currentBall = i + 1; return p.gameObject; }).ToArray();

		StumpScreenUIScript stumps = s.Add<StumpScreenUIScript>("StoreObject/StumpScreen");
		store.stumpScreen = stumps.gameObject;
		stumps.popupParent = s.Hidden("StoreObject/StumpScreen/Popups");
		stumps.stumpsParents = Items(s, "StoreObject/StumpScreen/Stumps", "Stumps", 4);
		stumps.stumpsUnlockPopups = s.Many<StumpsPopupScript>("StoreObject/StumpScreen/Popups/StumpsPopup", 3).Select((p, i) => { p.currentStumps = i + 1; return p.gameObject; }).ToArray();

		CoinScreenUIScript coins = s.Add<CoinScreenUIScript>("StoreObject/CoinScreen");
		store.coinScreen = coins.gameObject;
		// TimeKeeper is the object that carries FreeCoinTimer.
		coins.TimeKeeper = s.Add<FreeCoinTimer>("StoreObject/CoinScreen/TimeKeeper").gameObject;
		// The coin and rematch tabs each get five GET buttons instead of item rows.
		coins.coinGetBtn = Buttons(s, "StoreObject/CoinScreen/GetButton", 5);

		RematchScreenUIScript rematches = s.Add<RematchScreenUIScript>("StoreObject/RematchScreen");
		store.rematchScreen = rematches.gameObject;
		rematches.rematchGetBtn = Buttons(s, "StoreObject/RematchScreen/GetButton", 5);
		s.Add<RematchUIScript>("StoreObject/RematchScreen/Balance");

		// Every tab starts hidden: StoreUIScript.Start opens the one asked for.
		foreach (GameObject screen in new[] { store.batScreen, store.ballScreen, store.stumpScreen, store.coinScreen, store.rematchScreen })
		{
			screen.SetActive(false);
		}
	}

	/// <summary>
	/// The item rows of a tab, each showing GET, EQUIP or a check mark for its status key.
	/// </summary>
	static GameObject[] Items(SceneBuilder s, string path, string kind, int count)
	{
		return s.Many<StoreScreenVisibilityScript>(path, count).Select((item, i) =>
		{
			// For kind Bat and i = 0, the status key is Bat1Status and the row's parts are at
			// path1/Get, path1/Equip and path1/Equipped.
			item.storeObjString = kind + (i + 1) + "Status";
			item.getButton = Label(s.Obj(path + (i + 1) + "/Get"), "GET");
			item.equipButton = Label(s.Obj(path + (i + 1) + "/Equip"), "EQUIP");
			item.checkMark = Label(s.Obj(path + (i + 1) + "/Equipped"), "EQUIPPED");
			return item.gameObject;
		}).ToArray();
	}

	/// <summary>
	/// A tab's GET buttons, numbered from 1.
	/// </summary>
	static Button[] Buttons(SceneBuilder s, string path, int count)
	{
		// For path P and count 5 the buttons sit at P1 to P5, each labelled GET before its Button
		// is added.
		return Enumerable.Range(1, count).Select(n => Label(s.Obj(path + n), "GET").AddComponent<Button>()).ToArray();
	}
}
