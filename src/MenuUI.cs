/*
 * Drives the main menu panel. It shows saved gold and cash and routes button clicks by object name
 * to the shop, settings, level and weapon panels, or to outside store pages. While the panel is
 * enabled, each firing of the rewarded-ad event grants 500 cash. Panels swap by deactivating this
 * object and activating another. A static flag on SuccessMenu can send the player straight to
 * level selection on start.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class MenuUI : MonoBehaviour
{

    public GameObject exit;

    public Text gold;
    public Text cash;

    public GameObject shop;
    public GameObject setting;
    public GameObject levelSelection;
		public GameObject weaponSelection;

    void Start()
    {
        // Runs only while Weapon1 has no saved value or is still Locked. The first weapon is
        // therefore unlocked and selected as id 1 once per saved profile.
        if (PlayerPrefs.GetString("Weapon1", "Locked").Equals("Locked"))
        {
            PlayerPrefs.SetString("Weapon1", "Unlocked");
            PlayerPrefs.SetInt("WeaponId", 1);
        }

        // The flag is cleared before switching, so a later Start shows the menu normally.
        if (SuccessMenu.showLevelSelection)
        {
            SuccessMenu.showLevelSelection = false;
            gameObject.SetActive(false);
            levelSelection.SetActive(true);
        }
    }

    void OnEnable()
    {
        Time.timeScale = 1f;
        UpdateGold(PlayerPrefs.GetInt("Gold", 0));
        UpdateCash(PlayerPrefs.GetInt("Cash", 0));
        // Subscribed here and removed in OnDisable, so reward callbacks reach this panel only
        // while it is enabled.
        AdsNetwork.IncentiveAdReward += new AdsNetwork.AdReward(GetCashReward);

        // Sets the shop's StoreMenu flags with only mm true; SettingMenu sets only sm instead.
        shop.GetComponent<StoreMenu>().mm = true;
        shop.GetComponent<StoreMenu>().em = false;
        shop.GetComponent<StoreMenu>().ls = false;
        shop.GetComponent<StoreMenu>().sm = false;
				shop.GetComponent<StoreMenu>().ws = false;
    }

    void OnDisable()
    {
				AdsNetwork.IncentiveAdReward -= new AdsNetwork.AdReward(GetCashReward);
    }

    void Update()
    {
        // Escape swaps to the exit panel and requests a non-rewarded ad. The activeSelf check
        // skips this when the exit panel is already open.
        if (Input.GetKey(KeyCode.Escape) && !exit.activeSelf)
        {
            gameObject.SetActive(false);
            exit.SetActive(true);
            AdsNetwork.ShowNonIncentiveAd("chartboost");
        }

        // GameObject.Find sees only active objects, so each frame the first active BlockAds object
        // found is hidden until none remain.
        if (PlayerPrefs.GetString("RemoveAds", "No").Equals("Yes") && GameObject.Find("BlockAds"))
        {
            GameObject.Find("BlockAds").SetActive(false);
        }
    }

    void UpdateGold(int _gold)
    {
        gold.text = _gold.ToString();
    }

    void UpdateCash(int _cash)
    {
        cash.text = _cash.ToString();
    }

    void GetCashReward()
    {
        // Reads and rewrites the stored total, so 1200 becomes 1700, then shows the saved value.
        PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash", 0) + 500);
        cash.text = PlayerPrefs.GetInt("Cash", 0).ToString();
    }

    public void OnClick(GameObject _gameObject)
    {
        // Exit repeats the Escape path, Get and Shop open the same panel, and unknown names do
        // nothing.
        switch (_gameObject.name)
        {
            case "Exit":
                gameObject.SetActive(false);
                exit.SetActive(true);
                AdsNetwork.ShowNonIncentiveAd("chartboost");
                break;
            case "Get":
                gameObject.SetActive(false);
                shop.SetActive(true);
                break;
            case "GetReward":
                AdsNetwork.ShowIncentiveAd("unity");
                break;
            case "Ad1":
                Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.promo.first");
                break;
            case "Ad2":
                Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.promo.second");
                break;
            case "Ad3":
                Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.promo.third");
                break;
            case "Play":
                gameObject.SetActive(false);
                levelSelection.SetActive(true);
                break;
            case "More":
                Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
                break;
            case "Rate":
                Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.shooter.game");
                break;
            case "Setting":
                gameObject.SetActive(false);
                setting.SetActive(true);
                break;
		case "Weapon":
                gameObject.SetActive(false);
				weaponSelection.SetActive(true);
                break;
            case "Shop":
                gameObject.SetActive(false);
                shop.SetActive(true);
                break;
        }
    }
}
