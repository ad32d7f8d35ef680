using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The shared store. The screen that opens it sets exactly one of mm, em, ls, sm and ws, and Back
/// returns to that screen. Totals are re-read every frame, since a purchase credits PlayerPrefs.
/// </summary>
public class StoreMenu : MonoBehaviour
{
	public bool mm;
	public bool em;
	public bool ls;
	public bool sm;
	public bool ws;

	public GameObject mainMenu;
	public GameObject exitMenu;
	public GameObject levelSelection;
	public GameObject settingMenu;
	public GameObject weaponSelection;

	public Text gold;
	public Text cash;

	void OnEnable()
	{
		UpdateTotals();
	}

	void Update()
	{
		UpdateTotals();
	}

	void UpdateTotals()
	{
		gold.text = PlayerPrefs.GetInt("Gold", 0).ToString();
		cash.text = PlayerPrefs.GetInt("Cash", 0).ToString();
	}

	public void OnClick(GameObject _gameObject)
	{
		switch (_gameObject.name)
		{
		case "Back":
			gameObject.SetActive(false);

			if (mm)
			{
				mainMenu.SetActive(true);
			}
			else if (em)
			{
				exitMenu.SetActive(true);
			}
			else if (ls)
			{
				levelSelection.SetActive(true);
			}
			else if (sm)
			{
				settingMenu.SetActive(true);
			}
			else if (ws)
			{
				weaponSelection.SetActive(true);
			}
			break;
		}
	}
}
