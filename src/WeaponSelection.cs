/*
 * Drives a weapon selection screen whose state lives in PlayerPrefs: "Gold", "Cash", "WeaponId"
 * and one "WeaponN" string per weapon that reads "Unlocked" once bought. On enable it shows the
 * balances, hides locks of owned weapons and shows the stored weapon through SetWeapon. UI buttons
 * call OnClick with their own GameObject, whose name picks the action. SetWeapon shows one model
 * and its stats, then either equips and saves an owned weapon or shows its prices for
 * UnlockWithGold and UnlockWithCash. While enabled it listens for incentive ad rewards, each
 * adding 500 cash.
 */
using UnityEngine;
using UnityEngine.UI;

public class WeaponSelection : MonoBehaviour {

	public GameObject mainMenu;

	public Text gold;
	public Text cash;

	public GameObject shop;
	public GameObject[] weapons;

	public Image[] weaponDetails;

	public Text weaponGoldPrice;
	public Text weaponCashPrice;

	public GameObject[] weaponLocks;

	public GameObject[] equippedTags;

	/// <summary>
	/// One-based: weapon n uses weapons[n-1], weaponLocks[n-1], equippedTags[n-1] and the key
	/// "Weapon" + n.
	/// </summary>
	int weaponId = 1;

	void OnEnable () {
		Time.timeScale = 1;

		// Removed again in OnDisable, so rewards only reach this screen while it is active and
		// handlers don't pile up across enable cycles.
		AdsNetwork.IncentiveAdReward += GetCashReward;

		UpdateGold(PlayerPrefs.GetInt ("Gold", 0));
		UpdateCash(PlayerPrefs.GetInt ("Cash", 0));

		weaponId = PlayerPrefs.GetInt ("WeaponId", 1);

		// Locks are only hidden here, never reshown; weaponLocks must be at least as long as
		// weapons.
		for (int i = 1; i <= weapons.Length; i++) {
			if (PlayerPrefs.GetString ("Weapon" + i, "Locked").Equals ("Unlocked")) {
				weaponLocks[i - 1].SetActive(false);
			}
		}

		// A stored id outside 1 to 4 matches no case, so SetWeapon isn't called and no weapon or
		// price is refreshed.
		switch(weaponId) {
		case 1:
			SetWeapon ("SCRifle");
			break;
		case 2:
			SetWeapon ("CQ16");
			break;
		case 3:
			SetWeapon ("SMG3");
			break;
		case 4:
			SetWeapon ("Slugger");
			break;
		}

		shop.GetComponent<StoreMenu> ().mm = false;
		shop.GetComponent<StoreMenu> ().em = false;
		shop.GetComponent<StoreMenu> ().ls = false;
		shop.GetComponent<StoreMenu> ().sm = false;
		shop.GetComponent<StoreMenu> ().ws = true;
	}

	void OnDisable () {
		AdsNetwork.IncentiveAdReward -= GetCashReward;
	}

	/// <summary>
	/// Re-reads the stored cash every frame, so a change written by any code shows within a frame.
	/// </summary>
	void Update () {
		UpdateCash (PlayerPrefs.GetInt ("Cash", 0));
	}

	void UpdateGold (int _gold) {
		gold.text = _gold.ToString ();
	}

	void UpdateCash (int _cash) {
		cash.text = _cash.ToString ();
	}

	/// <summary>
	/// Adds to the stored value and reads it back for the label, so 1200 becomes 1700.
	/// </summary>
	void GetCashReward () {
		PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt ("Cash", 0) + 500);
		cash.text = PlayerPrefs.GetInt ("Cash", 0).ToString ();
	}

	/// <summary>
	/// Hides every model first, so only the chosen one shows; an unknown name leaves all hidden and
	/// weaponId unchanged. weapons needs at least four entries.
	/// </summary>
	void SetWeapon (string _weapon) {
		int crit = 0;
		int range = 0;
		int ammo = 0;
		int mobility = 0;
		int stopping = 0;

		for (int i = 0; i < weapons.Length; i++) {
			weapons[i].SetActive (false);
		}

		switch (_weapon) {
		case "SCRifle":
			weaponId = 1;
			weapons[0].SetActive (true);

			crit = 4;
			range = 4;
			ammo = 3;
			mobility = 4;
			stopping = 3;

			weaponGoldPrice.text = "3500";
			weaponCashPrice.text = "35000";
			break;
		case "CQ16":
			weaponId = 2;
			weapons[1].SetActive (true);

			crit = 0;
			range = 0;
			ammo = 0;
			mobility = 0;
			stopping = 0;

			weaponGoldPrice.text = "4500";
			weaponCashPrice.text = "45000";
			break;
		case "SMG3":
			weaponId = 3;
			weapons[2].SetActive (true);

			crit = 0;
			range = 0;
			ammo = 0;
			mobility = 0;
			stopping = 0;

			weaponGoldPrice.text = "6500";
			weaponCashPrice.text = "65000";
			break;
		case "Slugger":
			weaponId = 4;
			weapons[3].SetActive (true);

			crit = 0;
			range = 0;
			ammo = 0;
			mobility = 0;
			stopping = 0;

			weaponGoldPrice.text = "9500";
			weaponCashPrice.text = "95000";
			break;
		}

		// Detail i takes crit, range, ammo, mobility, stopping in that order; any detail past
		// index 4 keeps num 0 and shows no pips. With SCRifle, range 4 over five pips lights pips
		// 0 to 3.
		for (int i = 0; i < weaponDetails.Length; i++) {
			int num = 0;

			switch (i) {
			case 0:
				num = crit;
				break;
			case 1:
				num = range;
				break;
			case 2:
				num = ammo;
				break;
			case 3:
				num = mobility;
				break;
			case 4:
				num = stopping;
				break;
			}

			// A stat of n turns on the inner child of the first n pips and off the rest, so each
			// detail needs at least n children.
			for (int j = 0; j < weaponDetails[i].transform.childCount; j++) {
				weaponDetails[i].transform.GetChild (j).GetChild (0).gameObject.SetActive (j < num);
			}
		}

		// Only an owned weapon is saved as equipped; viewing a locked one keeps the earlier
		// WeaponId.
		if (PlayerPrefs.GetString ("Weapon" + weaponId, "Locked").Equals ("Unlocked")) {
			PlayerPrefs.SetInt("WeaponId", weaponId);

			for (int i = 1; i <= equippedTags.Length; i++) {
				if (i == weaponId) {
					equippedTags[weaponId - 1].SetActive(true);
				}
				else {
					equippedTags[i - 1].SetActive(false);
				}
			}

			// The index math needs each price's parent to be a direct child of this object with a
			// companion sibling just before it; a parent at index 0 would make GetChild fail.
			transform.GetChild (weaponGoldPrice.transform.parent.GetSiblingIndex () - 1).gameObject.SetActive (false);
			transform.GetChild (weaponCashPrice.transform.parent.GetSiblingIndex () - 1).gameObject.SetActive (false);
			weaponGoldPrice.transform.parent.gameObject.SetActive (false);
			weaponCashPrice.transform.parent.gameObject.SetActive (false);
		}
		else {
			transform.GetChild (weaponGoldPrice.transform.parent.GetSiblingIndex () - 1).gameObject.SetActive (true);
			transform.GetChild (weaponCashPrice.transform.parent.GetSiblingIndex () - 1).gameObject.SetActive (true);
			weaponGoldPrice.transform.parent.gameObject.SetActive (true);
			weaponCashPrice.transform.parent.gameObject.SetActive (true);
		}
	}

	/// <summary>
	/// Names matching no case are ignored.
	/// </summary>
	public void OnClick (GameObject _gameObject) {
		switch (_gameObject.name) {
		case "Back":
			gameObject.SetActive (false);

			for (int i = 0; i < weapons.Length; i++) {
				weapons[i].SetActive (false);
			}

			mainMenu.SetActive (true);
			break;
		case "Get":
			gameObject.SetActive (false);

			for (int i = 0; i < weapons.Length; i++) {
				weapons[i].SetActive (false);
			}

			shop.SetActive (true);
			break;
		case "GetReward":
			// Cash is only added when AdsNetwork raises IncentiveAdReward and GetCashReward runs.
			AdsNetwork.ShowIncentiveAd("unity");
			break;
		case "SCRifle":
			SetWeapon ("SCRifle");
			break;
		case "CQ16":
			SetWeapon ("CQ16");
			break;
		case "SMG3":
			SetWeapon ("SMG3");
			break;
		case "Slugger":
			SetWeapon ("Slugger");
			break;
		case "GoldPrice":
			UnlockWithGold();
			break;
		case "CashPrice":
			UnlockWithCash();
			break;
		}
	}

	/// <summary>
	/// Buys the weapon last shown, using the balance in the gold label rather than PlayerPrefs, and
	/// int.Parse throws if a label isn't numeric. Gold 5000 against price 3500 leaves 1500, which
	/// is saved. SetWeapon then runs again, so the weapon is equipped and its prices hidden.
	/// </summary>
	void UnlockWithGold () {
		if (int.Parse (weaponGoldPrice.text) <= int.Parse (gold.text)) {
			gold.text = (int.Parse (gold.text) - int.Parse (weaponGoldPrice.text)).ToString ();
			PlayerPrefs.SetInt ("Gold", int.Parse (gold.text));
			PlayerPrefs.SetString ("Weapon" + weaponId, "Unlocked");

			for (int i = 1; i <= weapons.Length; i++) {
				if (PlayerPrefs.GetString ("Weapon" + i, "Locked").Equals ("Unlocked")) {
					weaponLocks[i - 1].SetActive(false);
				}
			}

			switch(weaponId) {
			case 1:
				SetWeapon ("SCRifle");
				break;
			case 2:
				SetWeapon ("CQ16");
				break;
			case 3:
				SetWeapon ("SMG3");
				break;
			case 4:
				SetWeapon ("Slugger");
				break;
			}
		}
		else {
			// Too little gold leaves the screen and opens the shop instead.
			gameObject.SetActive (false);

			for (int i = 0; i < weapons.Length; i++) {
				weapons[i].SetActive (false);
			}

			shop.SetActive (true);
		}
	}

	/// <summary>
	/// Same steps as UnlockWithGold, but on cash; Update keeps the cash label in step with the
	/// stored value.
	/// </summary>
	void UnlockWithCash () {
		if (int.Parse (weaponCashPrice.text) <= int.Parse (cash.text)) {
			cash.text = (int.Parse (cash.text) - int.Parse (weaponCashPrice.text)).ToString ();
			PlayerPrefs.SetInt ("Cash", int.Parse (cash.text));
			PlayerPrefs.SetString ("Weapon" + weaponId, "Unlocked");
			
			for (int i = 1; i <= weapons.Length; i++) {
				if (PlayerPrefs.GetString ("Weapon" + i, "Locked").Equals ("Unlocked")) {
					weaponLocks[i - 1].SetActive(false);
				}
			}
			
			switch(weaponId) {
			case 1:
				SetWeapon ("SCRifle");
				break;
			case 2:
				SetWeapon ("CQ16");
				break;
			case 3:
				SetWeapon ("SMG3");
				break;
			case 4:
				SetWeapon ("Slugger");
				break;
			}
		}
		else {
			// Too little cash also leads to the shop.
			gameObject.SetActive (false);
			
			for (int i = 0; i < weapons.Length; i++) {
				weapons[i].SetActive (false);
			}
			
			shop.SetActive (true);
		}
	}
}
