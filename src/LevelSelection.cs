using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class LevelSelection : MonoBehaviour
{
    public GameObject mainMenu;//MAIN MENU
    public Text gold;//GOLD
    public Text cash;//CASH
    public GameObject shop;//STORE MENU
    public Text stars;//STARS

    public Transform[] levelSets;//LEVELSET
    public GameObject leftArrow;//LEFT ARROW
    public GameObject rightArrow;//RIGHT ARROW

    public Text levelNumber;//LEVEL NUMBER
    public Text goldReward;//GOLD REWARD
    public Text cashReward;//CASH REWARD
    public AudioSource audioSource;//AUDIO SOURCE
    public AudioClip audioClip;//AUDIO CLIP
    private string objectiveText;//OBJECTIVE LETTERS
    public Text levelObjective;//LEVEL OBJECTIVE
    public Text star1Condition;//STAR 1 CONDITION
    public Text star2Condition;//STAR 2 CONDITION
    public Text star3Condition;//STAR 3 CONDITION
    public static int missionGoldReward;//MISSION GOLD REWARD
    public static int missionCashReward;//MISSION CASH REWARD
    public static int missionStar1Condition;//MISSION STAR 1 CONDITION
    public static int missionStar2Condition;//MISSION STAR 2 CONDITION
    public static int missionStar3Condition;//MISSION STAR 3 CONDITION
    public Button play;//PLAY BUTTON
    public GameObject loading;//LOADING

    private int arrowIndex = 1;//ARROW INDEX
    private static Dictionary<string, int> ht;//HASHTABLE

    void OnEnable()
    {
        // Invoke and InvokeRepeating run on scaled time. If the game left timeScale at 0, the
        // objective typing would never advance.
        Time.timeScale = 1;//REAL TIME ON BACK

        // The labels show the saved totals, and a missing key shows 0.
        UpdateGold(PlayerPrefs.GetInt("Gold", 0));//UPDATE GOLD REWARD
        UpdateCash(PlayerPrefs.GetInt("Cash", 0));//UPDATE CASH REWARD

        stars.text = "0/90";//DEFAULT STARS
        // This sums the saved "Stars1" to "Stars30" keys, and a missing key counts as 0.
        for (int i = 1; i <= 30; i++)//LOOP START
        {
            // The total is kept in the label itself. Each pass parses the number before '/' and
            // adds one mission's stars, so "3/90" plus 2 gives "5/90". The label must be reset to
            // a "N/90" form before this loop, or int.Parse fails.
            stars.text = int.Parse(stars.text.Substring(0, stars.text.IndexOf('/'))) + PlayerPrefs.GetInt("Stars" + i, 0) + "/90";//UPDATE STARS

        }//LOOP END

        // This handler is added on every enable and removed in OnDisable, so only one subscription
        // is live while the screen is shown. Without the removal, each reopen would add another
        // handler, and one watched ad would pay 500 cash several times.
        AdsNetwork.IncentiveAdReward += new AdsNetwork.AdReward(GetCashReward);//ENABLE INCENTIVE AD EVENT
        // A missing "UnlockedLevels" key means only mission 1 is open.
        SetDefaultLevel(PlayerPrefs.GetInt("UnlockedLevels", 1), PlayerPrefs.GetInt("LevelId", 1));//SET DEFAULT LEVEL
        shop.GetComponent<StoreMenu>().mm = false;//MAIN MENU FLAG OFF
        shop.GetComponent<StoreMenu>().em = false;//EQUIPMENT MENU FLAG OFF
        shop.GetComponent<StoreMenu>().ls = true;//LEVEL SELECTION FLAG ON
        shop.GetComponent<StoreMenu>().sm = false;//STORE MENU FLAG OFF
        shop.GetComponent<StoreMenu>().ws = false;//WEAPON SHOP FLAG OFF
    }

    void OnDisable()
    {
        // A new delegate built from the same instance and method compares equal, so this removes
        // the handler that OnEnable added.
        AdsNetwork.IncentiveAdReward -= new AdsNetwork.AdReward(GetCashReward);//DISABLE INCENTIVE AD EVENT
    }

    //UPDATE
    void Update()
    {
        // Each arrow is changed only when its state differs, so SetActive is not called every
        // frame. The left arrow hides on the first page.
        if (arrowIndex == 1)//CONDITION START
        {
            if (leftArrow.activeSelf)//IF LEFT ARROW IS ON THEN
            {
                leftArrow.SetActive(false);//SET LEFT ARROW OFF

            }//CONDITION END

        }//CONDITION ELSE
        else if (!leftArrow.activeSelf)//IF LEFT ARROW IS OFF THEN
        {
            leftArrow.SetActive(true);//SET LEFT ARROW ON

        }//CONDITION END

        // The right arrow hides only on the last page, when arrowIndex is 6.
        if (arrowIndex == 6)//CONDITION START
        {
            if (rightArrow.activeSelf)//IF RIGHT ARROW IS ON THEN
            {
                rightArrow.SetActive(false);//SET RIGHT ARROW OFF

            }//CONDITION END

        }//CONDITION ELSE
        else if (!rightArrow.activeSelf)//IF RIGHT ARROW IS OFF THEN
        {
            rightArrow.SetActive(true);//SET RIGHT ARROW ON

        }//CONDITION END

    }//UPDATE END

    //UPDATE GOLD
    void UpdateGold(int _gold)//GOLD START
    {
        gold.text = _gold.ToString();//GOLD = REWARD GOLD

    }//GOLD END

    //UPDATE CASH
    void UpdateCash(int _cash)//CASH START
    {
        cash.text = _cash.ToString();//CASH = REWARD CASH

    }//CASH END

    //GET CASH REWARD
    void GetCashReward()//CASH REWARD START
    {
        // Each rewarded ad adds a fixed 500 to the saved cash, and a missing key starts at 0. The
        // label is then read back from storage, so it shows the value that was saved.
        PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash", 0) + 500);//INCREMENT CASH REWARD
        cash.text = PlayerPrefs.GetInt("Cash", 0).ToString();//UPDATE CASH

    }//CASH REWARD END

    //SET DEFAULT LEVEL
    void SetDefaultLevel(int _unlockedLevels, int _levelId)//LEVEL START
    {
        // The passed level id is discarded, so the default selection is always the highest
        // unlocked level. For example, UnlockedLevels = 7 selects mission 7 on page 2, whatever
        // "LevelId" held.
        _levelId = _unlockedLevels;//LEVEL ID = UNLOCKED LEVELS

        //SWITCH START
        switch (_levelId)
        {
            case 1:
                arrowIndex = 1;
                break;

            case 2:
                arrowIndex = 1;
                break;

            case 3:
                arrowIndex = 1;
                break;

            case 4:
                arrowIndex = 1;
                break;

            case 5:
                arrowIndex = 1;
                break;

            case 6:
                arrowIndex = 2;
                break;

            case 7:
                arrowIndex = 2;
                break;

            case 8:
                arrowIndex = 2;
                break;

            case 9:
                arrowIndex = 2;
                break;

            case 10:
                arrowIndex = 2;
                break;

            case 11:
                arrowIndex = 3;
                break;

            case 12:
                arrowIndex = 3;
                break;

            case 13:
                arrowIndex = 3;
                break;

            case 14:
                arrowIndex = 3;
                break;

            case 15:
                arrowIndex = 3;
                break;

            case 16:
                arrowIndex = 4;
                break;

            case 17:
                arrowIndex = 4;
                break;

            case 18:
                arrowIndex = 4;
                break;

            case 19:
                arrowIndex = 4;
                break;

            case 20:
                arrowIndex = 4;
                break;

            case 21:
                arrowIndex = 5;
                break;

            case 22:
                arrowIndex = 5;
                break;

            case 23:
                arrowIndex = 5;
                break;

            case 24:
                arrowIndex = 5;
                break;

            case 25:
                arrowIndex = 5;
                break;

            case 26:
                arrowIndex = 6;
                break;

            case 27:
                arrowIndex = 6;
                break;

            case 28:
                arrowIndex = 6;
                break;

            case 29:
                arrowIndex = 6;
                break;

            case 30:
                arrowIndex = 6;
                break;

        }//SWITCH END

        //LOOP START
        for (int i = 0; i < arrowIndex; i++)//I START
        {
            //LOOP START
            for (int j = 0; j < levelSets[i].childCount; j++)//J START
            {
                // Child 0 of a mission button is its lock overlay. OnLevel treats an active child
                // 0 as locked, so hiding it here is what makes these missions playable.
                levelSets[i].GetChild(j).GetChild(0).gameObject.SetActive(false);//LEVEL ONLY SET OFF

                //LOOP START
                for (int k = 1; k <= PlayerPrefs.GetInt("Stars" + levelSets[i].GetChild(j).name, 0); k++)//K START
                {
                    levelSets[i].GetChild(j).GetChild(k + 1).GetComponent<Image>().sprite = Resources.Load<Sprite>("Graphics/GameMenu/GoldStar");//STAR GOLD

                }//LOOP END

                // int.Parse throws if any button on these pages has a non-numeric name, so every
                // child of a level set must be named by its mission number.
                if (_levelId.Equals(int.Parse(levelSets[i].GetChild(j).name)))//CONDITION IS START
                {
                    // Child 1 is the selection highlight, the same one OnLevel clears across all
                    // pages.
                    levelSets[i].GetChild(j).GetChild(1).gameObject.SetActive(true);//LEVEL ONLY SET ON
                    SetLevelTerms(_levelId);//SET LEVEL TRMS
                    // This writes back the selected mission, so "LevelId" now equals the unlocked
                    // count.
                    PlayerPrefs.SetInt("LevelId", _levelId);//LEVEL ID = LEVEL ID
                    play.interactable = true;//PLAY BUTTON ON
                    // This break only leaves the inner loop. Later pages are still visited, which
                    // harms nothing because the id appears once.
                    break;//STOP THE ALGORITHM

                }//CONDITION END

            }//LOOP END

        }//LOOP END

        // The page holding the default mission slides in. arrowIndex is at least 1 here unless the
        // switch never set it, because the index is used minus one.
        levelSets[arrowIndex - 1].GetComponent<Animation>().Play("MoveLeft1");//PLAY MOVE LEFT1 ANIMATION

    }//LEVEL END

    //SET LEVEL TERMS
    void SetLevelTerms(int _levelId)//LEVEL START
    {
        //SWITCH START
        switch (_levelId)
        {
            case 1://LEVEL IS 1
                levelNumber.text = "MISSION 1";//LEVEL NO
                goldReward.text = "+100";//GOLD REWARD
                cashReward.text = "+1000";//CASH REWARD
                // The label is cleared before typing starts because TypeText uses the label's
                // current length as the index of the next character. Old longer text would
                // otherwise index past the end of the new objective.
                levelObjective.text = string.Empty;//OBJECTIVE
                objectiveText = "SOLDIER! GET YOURSELF READY AND FIGHT FOR YOUR NATION.";//OBJECTIVE TEXT
                // Cancelling first ensures only one typing loop runs. Two loops would add two
                // characters per tick and play two beeps.
                CancelInvoke("TypeText");//CANCEL INVOKE
                // This types one character every 0.1 s, so a 60-character objective takes about 6
                // s. It starts at once, with a delay of 0.
                InvokeRepeating("TypeText", 0f, 0.1f);//INVOKE REPEATING
                star1Condition.text = "ELIMINATE ALL TARGETS.";//STAR_1
                star2Condition.text = "ACCOMPLISH WITH HEADSHOTS ≥ 1";//STAR 2
                star3Condition.text = "ACCOMPLISH WITH TIME ≥ 20S";//STAR 3
                // Each mission pays gold at one tenth of its cash. For example, 100 gold goes with
                // 1000 cash, and the labels above show the same figures with a "+".
                missionGoldReward = 100;//GOLD REWARD
                missionCashReward = 1000;//CASH REWARD
                // The star thresholds are stored as plain ints. The labels above are separate
                // strings, so changing one does not change the other.
                missionStar1Condition = 3;//STAR 1 CONDITION
                missionStar2Condition = 1;//STAR 2 CONDITION
                missionStar3Condition = 20;//STAR 3 CONDITION
                break;//TERMINATE FROM THIS CASE

            case 2://LEVEL IS 2
                levelNumber.text = "MISSION 2";//LEVEL NUMBER
                goldReward.text = "+150";//GOLD REWARD
                cashReward.text = "+1500";//CASH REWARD
                levelObjective.text = string.Empty;//OBJECTIVE
                objectiveText = "CLEAR YOUR AREA BY KILLING ALL THE TERRORISTS ON YOUR WAY.";//OBJECTIVE TEXT
                CancelInvoke("TypeText");//CANCEL INVOKE
                InvokeRepeating("TypeText", 0f, 0.1f);//INVOKE REPEATING
                star1Condition.text = "ELIMINATE ALL ENEMIES.";//STAR_1
                star2Condition.text = "ACCOMPLISH WITH HEADSHOTS ≥ 1";//STAR 2
                star3Condition.text = "ACCOMPLISH WITH TIME ≥ 25S";//STAR 3
                missionGoldReward = 150;//GOLD REWARD
                missionCashReward = 1500;//CASH REWARD
                missionStar1Condition = 4;//STAR 1 CONDITION
                missionStar2Condition = 1;//STAR 2 CONDITION
                missionStar3Condition = 25;//STAR 3 CONDITION
                break;//TERMINATE FROM THIS CASE

            case 3://LEVEL IS 3
                levelNumber.text = "MISSION 3";//LEVEL NUMBER
                goldReward.text = "+150";//GOLD REWARD
                cashReward.text = "+1500";//CASH REWARD
                levelObjective.text = string.Empty;//OBJECTIVE
                objectiveText = "FIGHT FOR THE SECURITY OF YOUR CITY AND MAKE YOUR PEOPLE SAFE.";//OBJECTIVE TEXT
                CancelInvoke("TypeText");//CANCEL INVOKE
                InvokeRepeating("TypeText", 0f, 0.1f);//INVOKE REPEATING
                star1Condition.text = "ELIMINATE ALL TERRORISTS.";//STAR_1
                star2Condition.text = "ACCOMPLISH WITH HEADSHOTS ≥ 2";//STAR 2
                star3Condition.text = "ACCOMPLISH WITH TIME ≥ 30S";//STAR 3
                missionGoldReward = 150;//GOLD REWARD
                missionCashReward = 1500;//CASH REWARD
                missionStar1Condition = 4;//STAR 1 CONDITION
                missionStar2Condition = 2;//STAR 2 CONDITION
                missionStar3Condition = 30;//STAR 3 CONDITION
                break;//TERMINATE FROM THIS CASE

            case 4://LEVEL IS 4
                levelNumber.text = "MISSION 4";//LEVEL NUMBER
                goldReward.text = "+150";//GOLD REWARD
                cashReward.text = "+1500";//CASH REWARD
                levelObjective.text = string.Empty;//OBJECTIVE
                objectiveText = "THEY WANT TO DESTROY YOUR PEACE, TEACH THEM LESSON WITH BULLETS.";//OBJECTIVE TEXT
                CancelInvoke("TypeText");//CANCEL INVOKE
                InvokeRepeating("TypeText", 0f, 0.1f);//INVOKE REPEATING
                star1Condition.text = "ELIMINATE ALL THREATS.";//STAR_1
                star2Condition.text = "ACCOMPLISH WITH HEADSHOTS ≥ 2";//STAR 2
                star3Condition.text = "ACCOMPLISH WITH TIME ≥ 35S";//STAR 3
                missionGoldReward = 150;//GOLD REWARD
                missionCashReward = 1500;//CASH REWARD
                missionStar1Condition = 5;//STAR 1 CONDITION
                missionStar2Condition = 2;//STAR 2 CONDITION
                missionStar3Condition = 35;//STAR 3 CONDITION
                break;//TERMINATE FROM THIS CASE

            case 5://LEVEL IS 5
                levelNumber.text = "MISSION 5";//LEVEL NUMBER
                goldReward.text = "+200";//GOLD REWARD
                cashReward.text = "+2000";//CASH REWARD
                levelObjective.text = string.Empty;//OBJECTIVE
                objectiveText = "DON'T LET THEM GO OUT OF YOUR SIGHT, CATCH AND PARCEL THEM TO HELL.";//OBJECTIVE TEXT
                CancelInvoke("TypeText");//CANCEL INVOKE
                InvokeRepeating("TypeText", 0f, 0.1f);//INVOKE REPEATING
                star1Condition.text = "ELIMINATE ALL HOSTILE THREATS.";//STAR_1
                star2Condition.text = "ACCOMPLISH WITH HEADSHOTS ≥ 2";//STAR 2
                star3Condition.text = "ACCOMPLISH WITH TIME ≥ 35S";//STAR 3
                missionGoldReward = 200;//GOLD REWARD
                missionCashReward = 2000;//CASH REWARD
                missionStar1Condition = 5;//STAR 1 CONDITION
                missionStar2Condition = 2;//STAR 2 CONDITION
                missionStar3Condition = 35;//STAR 3 CONDITION
                break;//TERMINATE FROM THIS CASE

            case 6://LEVEL IS 6
                levelNumber.text = "MISSION 6";//LEVEL NUMBER
                goldReward.text = "+200";//GOLD REWARD
                cashReward.text = "+2000";//CASH REWARD
                levelObjective.text = string.Empty;//OBJECTIVE
                objectiveText = "YOUR PEOPLE ARE LOOKING FOR A FEARLESS HERO. FIGHT FOR THEM.";//OBJECTIVE TEXT
                CancelInvoke("TypeText");//CANCEL INVOKE
                InvokeRepeating("TypeText", 0f, 0.1f);//INVOKE REPEATING
                star1Condition.text = "ELIMINATE ALL TERRORISTS.";//STAR_1
                star2Condition.text = "ACCOMPLISH WITH HEADSHOTS ≥ 2";//STAR 2
                star3Condition.text = "ACCOMPLISH WITH TIME ≥ 35S";//STAR 3
                missionGoldReward = 200;//GOLD REWARD
                missionCashReward = 2000;//CASH REWARD
                missionStar1Condition = 6;//STAR 1 CONDITION
                missionStar2Condition = 2;//STAR 2 CONDITION
                missionStar3Condition = 35;//STAR 3 CONDITION
                break;//TERMINATE FROM THIS CASE

            case 7://LEVEL IS 7
                levelNumber.text = "MISSION 7";//LEVEL NUMBER
                goldReward.text = "+200";//GOLD REWARD
                cashReward.text = "+2000";//CASH REWARD
                levelObjective.text = string.Empty;//OBJECTIVE
                objectiveText = "DESTROY ALL DEADLY TERRORISTS AND SHOW THEM YOUR GUN POWER.";//OBJECTIVE TEXT
                CancelInvoke("TypeText");//CANCEL INVOKE
                InvokeRepeating("TypeText", 0f, 0.1f);//INVOKE REPEATING
                star1Condition.text = "ELIMINATE ALL ENEMY SOLDIERS.";//STAR_1
                star2Condition.text = "ACCOMPLISH WITH HEADSHOTS ≥ 3";//STAR 2
                star3Condition.text = "ACCOMPLISH WITH TIME ≥ 40S";//STAR 3
                missionGoldReward = 200;//GOLD REWARD
                missionCashReward = 2000;//CASH REWARD
                missionStar1Condition = 5;//STAR 1 CONDITION
                missionStar2Condition = 3;//STAR 2 CONDITION
                missionStar3Condition = 40;//STAR 3 CONDITION
                break;//TERMINATE FROM THIS CASE

            case 8://LEVEL IS 8
                levelNumber.text = "MISSION 8";//LEVEL NUMBER
                goldReward.text = "+250";//GOLD REWARD
                cashReward.text = "+2500";//CASH REWARD
                levelObjective.text = string.Empty;//OBJECTIVE
                objectiveText = "FIGHT LIKE A SPECIAL FORCES HERO AND MAKE YOUR NATION PROUD.";//OBJECTIVE TEXT
                CancelInvoke("TypeText");//CANCEL INVOKE
                InvokeRepeating("TypeText", 0f, 0.1f);//INVOKE REPEATING
                star1Condition.text = "KILL ALL TERRORIST MEMBERS.";//STAR_1
                star2Condition.text = "ACCOMPLISH WITH HEADSHOTS ≥ 3";//STAR 2
                star3Condition.text = "ACCOMPLISH WITH TIME ≥ 40S";//STAR 3
                missionGoldReward = 250;//GOLD REWARD
                missionCashReward = 2500;//CASH REWARD
                missionStar1Condition = 6;//STAR 1 CONDITION
                missionStar2Condition = 3;//STAR 2 CONDITION
                missionStar3Condition = 40;//STAR 3 CONDITION
                break;//TERMINATE FROM THIS CASE

            case 9://LEVEL IS 9
                levelNumber.text = "MISSION 9";//LEVEL NUMBER
                goldReward.text = "+250";//GOLD REWARD
                cashReward.text = "+2500";//CASH REWARD
                levelObjective.text = string.Empty;//OBJECTIVE
                objectiveText = "THEY ARE BACK WITH EXTRA FORCE, IT'S TIME TO SHOW YOUR STRENGTH.";//OBJECTIVE TEXT
                CancelInvoke("TypeText");//CANCEL INVOKE
                InvokeRepeating("TypeText", 0f, 0.1f);//INVOKE REPEATING
                star1Condition.text = "KILL ALL TERRORIST FORCES.";//STAR_1
                star2Condition.text = "ACCOMPLISH WITH HEADSHOTS ≥ 4";//STAR 2
                star3Condition.text = "ACCOMPLISH WITH TIME ≥ 40S";//STAR 3
                missionGoldReward = 250;//GOLD REWARD
                missionCashReward = 2500;//CASH REWARD
                missionStar1Condition = 8;//STAR 1 CONDITION
                missionStar2Condition = 4;//STAR 2 CONDITION
                missionStar3Condition = 40;//STAR 3 CONDITION
                break;//TERMINATE FROM THIS CASE

            case 10://LEVEL IS 10
                levelNumber.text = "MISSION 10";//LEVEL NUMBER
                goldReward.text = "+300";//GOLD REWARD
                cashReward.text = "+3000";//CASH REWARD
                levelObjective.text = string.Empty;//OBJECTIVE
                objectiveText = "IT'S A WAR OF GUN VS GUN, PROVE YOURSELF A BRAVE GUNFIGHTER.";//OBJECTIVE TEXT
                CancelInvoke("TypeText");//CANCEL INVOKE
                InvokeRepeating("TypeText", 0f, 0.1f);//INVOKE REPEATING
                star1Condition.text = "DESTROY ALL ENEMY SOLDIERS.";//STAR_1
                star2Condition.text = "ACCOMPLISH WITH HEADSHOTS ≥ 4";//STAR 2
                star3Condition.text = "ACCOMPLISH WITH TIME ≥ 40S";//STAR 3
                missionGoldReward = 300;//GOLD REWARD
                missionCashReward = 3000;//CASH REWARD
                missionStar1Condition = 8;//STAR 1 CONDITION
                missionStar2Condition = 4;//STAR 2 CONDITION
                missionStar3Condition = 40;//STAR 3 CONDITION
                break;//TERMINATE FROM THIS CASE

            case 11://LEVEL IS 11
                levelNumber.text = "MISSION 11";//LEVEL NUMBER
                goldReward.text = "+300";//GOLD REWARD
                cashReward.text = "+3000";//CASH REWARD
                levelObjective.text = string.Empty;//OBJECTIVE
                objectiveText = "SHOW YOUR GUN SKILLS AND UNLIMITED COMBAT POWER AGAINST THESE MONSTERS.";//OBJECTIVE TEXT
                CancelInvoke("TypeText");//CANCEL INVOKE
                InvokeRepeating("TypeText", 0f, 0.1f);//INVOKE REPEATING
                star1Condition.text = "DESTROY ALL THREATS.";//STAR_1
                star2Condition.text = "ACCOMPLISH WITH HEADSHOTS ≥ 5";//STAR 2
                star3Condition.text = "ACCOMPLISH WITH TIME ≥ 45S";//STAR 3
                missionGoldReward = 300;//GOLD REWARD
                missionCashReward = 3000;//CASH REWARD
                missionStar1Condition = 8;//STAR 1 CONDITION
                missionStar2Condition = 5;//STAR 2 CONDITION
                missionStar3Condition = 45;//STAR 3 CONDITION
                break;//TERMINATE FROM THIS CASE

            case 12://LEVEL IS 12
                levelNumber.text = "MISSION 12";//LEVEL NUMBER
                goldReward.text = "+350";//GOLD REWARD
                cashReward.text = "+3500";//CASH REWARD
                levelObjective.text = string.Empty;//OBJECTIVE
                objectiveText = "DON'T LET THEM RUIN YOUR COUNTRY, FIGHT TILL YOUR LAST BREATH.";//OBJECTIVE TEXT
                CancelInvoke("TypeText");//CANCEL INVOKE
                InvokeRepeating("TypeText", 0f, 0.1f);//INVOKE REPEATING
                star1Condition.text = "DESTROY ALL ENEMIES.";//STAR_1
                star2Condition.text = "ACCOMPLISH WITH HEADSHOTS ≥ 5";//STAR 2
                star3Condition.text = "ACCOMPLISH WITH TIME ≥ 45S";//STAR 3
                missionGoldReward = 350;//GOLD REWARD
                missionCashReward = 3500;//CASH REWARD
                missionStar1Condition = 9;//STAR 1 CONDITION
                missionStar2Condition = 5;//STAR 2 CONDITION
                missionStar3Condition = 45;//STAR 3 CONDITION
                break;//TERMINATE FROM THIS CASE

            case 13://LEVEL IS 13
                levelNumber.text = "MISSION 13";//LEVEL NUMBER
                goldReward.text = "+350";//GOLD REWARD
                cashReward.text = "+3500";//CASH REWARD
                levelObjective.text = string.Empty;//OBJECTIVE
                objectiveText = "JOIN SPECIAL FORCES SQUAD AND BEAT THESE BEASTS.";//OBJECTIVE TEXT
                CancelInvoke("TypeText");//CANCEL INVOKE
                InvokeRepeating("TypeText", 0f, 0.1f);//INVOKE REPEATING
                star1Condition.text = "ELIMINATE ALL BAD GUYS.";//STAR_1
                star2Condition.text = "ACCOMPLISH WITH HEADSHOTS ≥ 5";//STAR 2
                star3Condition.text = "ACCOMPLISH WITH TIME ≥ 50S";//STAR 3
                missionGoldReward = 350;//GOLD REWARD
                missionCashReward = 3500;//CASH REWARD
                missionStar1Condition = 10;//STAR 1 CONDITION
                missionStar2Condition = 5;//STAR 2 CONDITION
                missionStar3Condition = 50;//STAR 3 CONDITION
                break;//TERMINATE FROM THIS CASE

            case 14://LEVEL IS 14
                levelNumber.text = "MISSION 14";//LEVEL NUMBER
                goldReward.text = "+400";//GOLD REWARD
                cashReward.text = "+4000";//CASH REWARD
                levelObjective.text = string.Empty;//OBJECTIVE
                objectiveText = "RESTORE YOUR COUNTRY'S PEACE BY CLEARING IT FROM TERRORISTS.";//OBJECTIVE TEXT
                CancelInvoke("TypeText");//CANCEL INVOKE
                InvokeRepeating("TypeText", 0f, 0.1f);//INVOKE REPEATING
                star1Condition.text = "DESTROY ALL HOSTILE THREATS.";//STAR_1
                star2Condition.text = "ACCOMPLISH WITH HEADSHOTS ≥ 6";//STAR 2
                star3Condition.text = "ACCOMPLISH WITH TIME ≥ 50S";//STAR 3
                missionGoldReward = 400;//GOLD REWARD
                missionCashReward = 4000;//CASH REWARD
                missionStar1Condition = 12;//STAR 1 CONDITION
                missionStar2Condition = 6;//STAR 2 CONDITION
                missionStar3Condition = 50;//STAR 3 CONDITION
                break;//TERMINATE FROM THIS CASE

            case 15://LEVEL IS 15
                levelNumber.text = "MISSION 15";//LEVEL NUMBER
                goldReward.text = "+400";//GOLD REWARD
                cashReward.text = "+4000";//CASH REWARD
                levelObjective.text = string.Empty;//OBJECTIVE
                objectiveText = "NO TIME TO STAY IDLE! JUST SHOOT, KILL & DESTROY.";//OBJECTIVE TEXT
                CancelInvoke("TypeText");//CANCEL INVOKE
                InvokeRepeating("TypeText", 0f, 0.1f);//INVOKE REPEATING
                star1Condition.text = "DESTROY ALL TARGETS.";//STAR_1
                star2Condition.text = "ACCOMPLISH WITH HEADSHOTS ≥ 7";//STAR 2
                star3Condition.text = "ACCOMPLISH WITH TIME ≥ 50S";//STAR 3
                missionGoldReward = 400;//GOLD REWARD
                missionCashReward = 4000;//CASH REWARD
                missionStar1Condition = 11;//STAR 1 CONDITION
                missionStar2Condition = 7;//STAR 2 CONDITION
                missionStar3Condition = 50;//STAR 3 CONDITION
                break;//TERMINATE FROM THIS CASE

            case 16://LEVEL IS 16
                levelNumber.text = "MISSION 16";//LEVEL NUMBER
                goldReward.text = "+450";//GOLD REWARD
                cashReward.text = "+4500";//CASH REWARD
                levelObjective.text = string.Empty;//OBJECTIVE
                objectiveText = "IT'S ALL ABOUT SHOOTING STRATEGY AND SKILLS, DON'T LET YOURSELF LOSE.";//OBJECTIVE TEXT
                CancelInvoke("TypeText");//CANCEL INVOKE
                InvokeRepeating("TypeText", 0f, 0.1f);//INVOKE REPEATING
                star1Condition.text = "KILL ALL TARGETS.";//STAR_1
                star2Condition.text = "ACCOMPLISH WITH HEADSHOTS ≥ 7";//STAR 2
                star3Condition.text = "ACCOMPLISH WITH TIME ≥ 50S";//STAR 3
                missionGoldReward = 450;//GOLD REWARD
                missionCashReward = 4500;//CASH REWARD
                missionStar1Condition = 9;//STAR 1 CONDITION
                missionStar2Condition = 7;//STAR 2 CONDITION
                missionStar3Condition = 50;//STAR 3 CONDITION
                break;//TERMINATE FROM THIS CASE        

            case 17://LEVEL IS 17
                levelNumber.text = "MISSION 17";//LEVEL NUMBER
                goldReward.text = "+450";//GOLD REWARD
                cashReward.text = "+4500";//CASH REWARD
                levelObjective.text = string.Empty;//OBJECTIVE
                objectiveText = "RAISE YOUR COURAGE AND BE A BATTLEFIELD COMMANDO WARRIOR.";//OBJECTIVE TEXT
                CancelInvoke("TypeText");//CANCEL INVOKE
                InvokeRepeating("TypeText", 0f, 0.1f);//INVOKE REPEATING
                star1Condition.text = "ELIMINATE ALL TARGETS.";//STAR_1
                star2Condition.text = "ACCOMPLISH WITH HEADSHOTS ≥ 8";//STAR 2
                star3Condition.text = "ACCOMPLISH WITH TIME ≥ 50S";//STAR 3
                missionGoldReward = 450;//GOLD REWARD
                missionCashReward = 4500;//CASH REWARD
                missionStar1Condition = 9;//STAR 1 CONDITION
                missionStar2Condition = 8;//STAR 2 CONDITION
                missionStar3Condition = 50;//STAR 3 CONDITION
                break;//TERMINATE FROM THIS CASE

            case 18://LEVEL IS 18
                levelNumber.text = "MISSION 18";//LEVEL NUMBER
                goldReward.text = "+500";//GOLD REWARD
                cashReward.text = "+5000";//CASH REWARD
                levelObjective.text = string.Empty;//OBJECTIVE
                objectiveText = "GET YOUR HANDS DIRTY WITH THEIR BLOOD AND PROTECT YOUR PEOPLE.";//OBJECTIVE TEXT
                CancelInvoke("TypeText");//CANCEL INVOKE
                InvokeRepeating("TypeText", 0f, 0.1f);//INVOKE REPEATING
                star1Condition.text = "KILL ALL ENEMIES.";//STAR_1
                star2Condition.text = "ACCOMPLISH WITH HEADSHOTS ≥ 8";//STAR 2
                star3Condition.text = "ACCOMPLISH WITH TIME ≥ 50S";//STAR 3
                missionGoldReward = 500;//GOLD REWARD
                missionCashReward = 5000;//CASH REWARD
                missionStar1Condition = 10;//STAR 1 CONDITION
                missionStar2Condition = 8;//STAR 2 CONDITION
                missionStar3Condition = 50;//STAR 3 CONDITION
                break;//TERMINATE FROM THIS CASE        

            case 19://LEVEL IS 19
                levelNumber.text = "MISSION 19";//LEVEL NUMBER
                goldReward.text = "+500";//GOLD REWARD
                cashReward.text = "+5000";//CASH REWARD
                levelObjective.text = string.Empty;//OBJECTIVE
                objectiveText = "YOU ARE THE ONLY HOPE OF YOUR NATION, DON'T BREAK THEIR TRUST.";//OBJECTIVE TEXT
                CancelInvoke("TypeText");//CANCEL INVOKE
                InvokeRepeating("TypeText", 0f, 0.1f);//INVOKE REPEATING
                star1Condition.text = "ELIMINATE ALL THREATS.";//STAR_1
                star2Condition.text = "ACCOMPLISH WITH HEADSHOTS ≥ 9";//STAR 2
                star3Condition.text = "ACCOMPLISH WITH TIME ≥ 50S";//STAR 3
                missionGoldReward = 500;//GOLD REWARD
                missionCashReward = 5000;//CASH REWARD
                missionStar1Condition = 10;//STAR 1 CONDITION
                missionStar2Condition = 9;//STAR 2 CONDITION
                missionStar3Condition = 50;//STAR 3 CONDITION
                break;//TERMINATE FROM THIS CASE

            case 20://LEVEL IS 20
                levelNumber.text = "MISSION 20";//LEVEL NUMBER
                goldReward.text = "+500";//GOLD REWARD
                cashReward.text = "+5000";//CASH REWARD
                levelObjective.text = string.Empty;//OBJECTIVE
                objectiveText = "STRIKE BACK WITH UNLIMITED POWER AND CRUSH THEM ALL WITH SNIPER RIFLES.";//OBJECTIVE TEXT
                CancelInvoke("TypeText");//CANCEL INVOKE
                InvokeRepeating("TypeText", 0f, 0.1f);//INVOKE REPEATING
                star1Condition.text = "DESTROY ALL TARGETS.";//STAR_1
                star2Condition.text = "ACCOMPLISH WITH HEADSHOTS ≥ 9";//STAR 2
                star3Condition.text = "ACCOMPLISH WITH TIME ≥ 55S";//STAR 3
                missionGoldReward = 500;//GOLD REWARD
                missionCashReward = 5000;//CASH REWARD
                missionStar1Condition = 10;//STAR 1 CONDITION
                missionStar2Condition = 9;//STAR 2 CONDITION
                missionStar3Condition = 55;//STAR 3 CONDITION
                break;//TERMINATE FROM THIS CASE

            case 21://LEVEL IS 21
                levelNumber.text = "MISSION 21";//LEVEL NUMBER
                goldReward.text = "+550";//GOLD REWARD
                cashReward.text = "+5500";//CASH REWARD
                levelObjective.text = string.Empty;//OBJECTIVE
                objectiveText = "MAKE A COME BACK AND THIS TIME WITH DOUBLE POWER, PARCEL THEM TO HELL.";//OBJECTIVE TEXT
                CancelInvoke("TypeText");//CANCEL INVOKE
                InvokeRepeating("TypeText", 0f, 0.1f);//INVOKE REPEATING
                star1Condition.text = "DESTROY ALL TARGETS.";//STAR_1
                star2Condition.text = "ACCOMPLISH WITH HEADSHOTS ≥ 9";//STAR 2
                star3Condition.text = "ACCOMPLISH WITH TIME ≥ 55S";//STAR 3
                missionGoldReward = 550;//GOLD REWARD
                missionCashReward = 5500;//CASH REWARD
                missionStar1Condition = 11;//STAR 1 CONDITION
                missionStar2Condition = 9;//STAR 2 CONDITION
                missionStar3Condition = 55;//STAR 3 CONDITION
                break;//TERMINATE FROM THIS CASE

            case 22://LEVEL IS 22
                levelNumber.text = "MISSION 22";//LEVEL NUMBER
                goldReward.text = "+550";//GOLD REWARD
                cashReward.text = "+5500";//CASH REWARD
                levelObjective.text = string.Empty;//OBJECTIVE
                objectiveText = "HAVE FAITH IN YOURSELF AND YOUR FORCES, FIGHT TO SURVIVE IN BATTLEGROUND.";//OBJECTIVE TEXT
                CancelInvoke("TypeText");//CANCEL INVOKE
                InvokeRepeating("TypeText", 0f, 0.1f);//INVOKE REPEATING
                star1Condition.text = "KILL ALL ENEMY SOLDIERS.";//STAR_1
                star2Condition.text = "ACCOMPLISH WITH HEADSHOTS ≥ 10";//STAR 2
                star3Condition.text = "ACCOMPLISH WITH TIME ≥ 55S";//STAR 3
                missionGoldReward = 550;//GOLD REWARD
                missionCashReward = 5500;//CASH REWARD
                missionStar1Condition = 11;//STAR 1 CONDITION
                missionStar2Condition = 10;//STAR 2 CONDITION
                missionStar3Condition = 55;//STAR 3 CONDITION
                break;//TERMINATE FROM THIS CASE        

            case 23://LEVEL IS 23
                levelNumber.text = "MISSION 23";//LEVEL NUMBER
                goldReward.text = "+600";//GOLD REWARD
                cashReward.text = "+6000";//CASH REWARD
                levelObjective.text = string.Empty;//OBJECTIVE
                objectiveText = "MAKE THIS WAR THEIR LAST WAR AND SECURE YOUR CITY PERMANENTLY.";//OBJECTIVE TEXT
                CancelInvoke("TypeText");//CANCEL INVOKE
                InvokeRepeating("TypeText", 0f, 0.1f);//INVOKE REPEATING
                star1Condition.text = "PARCEL ALL TERRORISTS TO HELL.";//STAR_1
                star2Condition.text = "ACCOMPLISH WITH HEADSHOTS ≥ 10";//STAR 2
                star3Condition.text = "ACCOMPLISH WITH TIME ≥ 55S";//STAR 3
                missionGoldReward = 600;//GOLD REWARD
                missionCashReward = 6000;//CASH REWARD
                missionStar1Condition = 12;//STAR 1 CONDITION
                missionStar2Condition = 10;//STAR 2 CONDITION
                missionStar3Condition = 55;//STAR 3 CONDITION
                break;//TERMINATE FROM THIS CASE

            case 24://LEVEL IS 24
                levelNumber.text = "MISSION 24";//LEVEL NUMBER
                goldReward.text = "+600";//GOLD REWARD
                cashReward.text = "+6000";//CASH REWARD
                levelObjective.text = string.Empty;//OBJECTIVE
                objectiveText = "ENJOY BREATHTAKING ADVENTURE OF HEADSHOTS AND BLOW THEIR HEADS.";//OBJECTIVE TEXT
                CancelInvoke("TypeText");//CANCEL INVOKE
                InvokeRepeating("TypeText", 0f, 0.1f);//INVOKE REPEATING
                star1Condition.text = "BEAT ALL ENEMIES TILL DEATH.";//STAR_1
                star2Condition.text = "ACCOMPLISH WITH HEADSHOTS ≥ 10";//STAR 2
                star3Condition.text = "ACCOMPLISH WITH TIME ≥ 60S";//STAR 3
                missionGoldReward = 600;//GOLD REWARD
                missionCashReward = 6000;//CASH REWARD
                missionStar1Condition = 12;//STAR 1 CONDITION
                missionStar2Condition = 10;//STAR 2 CONDITION
                missionStar3Condition = 60;//STAR 3 CONDITION
                break;//TERMINATE FROM THIS CASE

            case 25://LEVEL IS 25
                levelNumber.text = "MISSION 25";//LEVEL NUMBER
                goldReward.text = "+650";//GOLD REWARD
                cashReward.text = "+6500";//CASH REWARD
                levelObjective.text = string.Empty;//OBJECTIVE
                objectiveText = "AIM, FIRE AND SHOOT TO KILL TILL THE LAST MAN STANDING IN BATTLEGROUND.";//OBJECTIVE TEXT
                CancelInvoke("TypeText");//CANCEL INVOKE
                InvokeRepeating("TypeText", 0f, 0.1f);//INVOKE REPEATING
                star1Condition.text = "SHOOT ALL ENEMY SOLDIERS.";//STAR_1
                star2Condition.text = "ACCOMPLISH WITH HEADSHOTS ≥ 11";//STAR 2
                star3Condition.text = "ACCOMPLISH WITH TIME ≥ 60S";//STAR 3
                missionGoldReward = 650;//GOLD REWARD
                missionCashReward = 6500;//CASH REWARD
                missionStar1Condition = 13;//STAR 1 CONDITION
                missionStar2Condition = 11;//STAR 2 CONDITION
                missionStar3Condition = 60;//STAR 3 CONDITION
                break;//TERMINATE FROM THIS CASE        

            case 26://LEVEL IS 26
                levelNumber.text = "MISSION 26";//LEVEL NUMBER
                goldReward.text = "+650";//GOLD REWARD
                cashReward.text = "+6500";//CASH REWARD
                levelObjective.text = string.Empty;//OBJECTIVE
                objectiveText = "DON'T LET YOUR CITY TO BECOME A BATTLEFIELD, MAKE IT HOME FOR YOUR PEOPLE.";//OBJECTIVE TEXT
                CancelInvoke("TypeText");//CANCEL INVOKE
                InvokeRepeating("TypeText", 0f, 0.1f);//INVOKE REPEATING
                star1Condition.text = "KILL ALL HOSTILE THREATS.";//STAR_1
                star2Condition.text = "ACCOMPLISH WITH HEADSHOTS ≥ 12";//STAR 2
                star3Condition.text = "ACCOMPLISH WITH TIME ≥ 60S";//STAR 3
                missionGoldReward = 650;//GOLD REWARD
                missionCashReward = 6500;//CASH REWARD
                missionStar1Condition = 13;//STAR 1 CONDITION
                missionStar2Condition = 12;//STAR 2 CONDITION
                missionStar3Condition = 60;//STAR 3 CONDITION
                break;//TERMINATE FROM THIS CASE        

            case 27://LEVEL IS 27
                levelNumber.text = "MISSION 27";//LEVEL NUMBER
                goldReward.text = "+700";//GOLD REWARD
                cashReward.text = "+7000";//CASH REWARD
                levelObjective.text = string.Empty;//OBJECTIVE
                objectiveText = "DON'T LET ESCAPE ANY SINGLE TARGET, BEAT THEM ALL WITH YOUR MODERN GUNS.";//OBJECTIVE TEXT
                CancelInvoke("TypeText");//CANCEL INVOKE
                InvokeRepeating("TypeText", 0f, 0.1f);//INVOKE REPEATING
                star1Condition.text = "SHOOT ALL ENEMY TARGETS.";//STAR_1
                star2Condition.text = "ACCOMPLISH WITH HEADSHOTS ≥ 12";//STAR 2
                star3Condition.text = "ACCOMPLISH WITH TIME ≥ 60S";//STAR 3
                missionGoldReward = 700;//GOLD REWARD
                missionCashReward = 7000;//CASH REWARD
                missionStar1Condition = 14;//STAR 1 CONDITION
                missionStar2Condition = 12;//STAR 2 CONDITION
                missionStar3Condition = 60;//STAR 3 CONDITION
                break;//TERMINATE FROM THIS CASE        

            case 28://LEVEL IS 28
                levelNumber.text = "MISSION 28";//LEVEL NUMBER
                goldReward.text = "+700";//GOLD REWARD
                cashReward.text = "+7000";//CASH REWARD
                levelObjective.text = string.Empty;//OBJECTIVE
                objectiveText = "LIVE LIFE OF AN ARMY COMMANDO AND SPECIAL FORCES MEMBER, CLEAR THE ENTIRE AREA.";//OBJECTIVE TEXT
                CancelInvoke("TypeText");//CANCEL INVOKE
                InvokeRepeating("TypeText", 0f, 0.1f);//INVOKE REPEATING
                star1Condition.text = "KILL ALL DEADLY TERRORISTS.";//STAR_1
                star2Condition.text = "ACCOMPLISH WITH HEADSHOTS ≥ 12";//STAR 2
                star3Condition.text = "ACCOMPLISH WITH TIME ≥ 65S";//STAR 3
                missionGoldReward = 700;//GOLD REWARD
                missionCashReward = 7000;//CASH REWARD
                missionStar1Condition = 14;//STAR 1 CONDITION
                missionStar2Condition = 12;//STAR 2 CONDITION
                missionStar3Condition = 65;//STAR 3 CONDITION
                break;//TERMINATE FROM THIS CASE

            case 29://LEVEL IS 29
                levelNumber.text = "MISSION 29";//LEVEL NUMBER
                goldReward.text = "+750";//GOLD REWARD
                cashReward.text = "+7500";//CASH REWARD
                levelObjective.text = string.Empty;//OBJECTIVE
                objectiveText = "ACCOMPLISH YOUR MISSION WITH DEAD BODIES OF BLOODY TERRORISTS AND GANGSTERS.";//OBJECTIVE TEXT
                CancelInvoke("TypeText");//CANCEL INVOKE
                InvokeRepeating("TypeText", 0f, 0.1f);//INVOKE REPEATING
                star1Condition.text = "SHOOT ALL HOSTILE THREATS.";//STAR_1
                star2Condition.text = "ACCOMPLISH WITH HEADSHOTS ≥ 12";//STAR 2
                star3Condition.text = "ACCOMPLISH WITH TIME ≥ 70S";//STAR 3
                missionGoldReward = 750;//GOLD REWARD
                missionCashReward = 7500;//CASH REWARD
                missionStar1Condition = 15;//STAR 1 CONDITION
                missionStar2Condition = 12;//STAR 2 CONDITION
                missionStar3Condition = 70;//STAR 3 CONDITION
                break;//TERMINATE FROM THIS CASE

            case 30://LEVEL IS 30
                levelNumber.text = "MISSION 30";//LEVEL NUMBER
                goldReward.text = "+750";//GOLD REWARD
                cashReward.text = "+7500";//CASH REWARD
                levelObjective.text = string.Empty;//OBJECTIVE
                objectiveText = "MAKE YOUR NATION PROUD AND END YOUR TASK BY ELIMINATING ALL DEADLY THREATS.";//OBJECTIVE TEXT
                CancelInvoke("TypeText");//CANCEL INVOKE
                InvokeRepeating("TypeText", 0f, 0.1f);//INVOKE REPEATING
                star1Condition.text = "DESTROY ALL TERRORIST GROUPS.";//STAR_1
                star2Condition.text = "ACCOMPLISH WITH HEADSHOTS ≥ 13";//STAR 2
                star3Condition.text = "ACCOMPLISH WITH TIME ≥ 75S";//STAR 3
                missionGoldReward = 750;//GOLD REWARD
                missionCashReward = 7500;//CASH REWARD
                missionStar1Condition = 15;//STAR 1 CONDITION
                missionStar2Condition = 13;//STAR 2 CONDITION
                missionStar3Condition = 75;//STAR 3 CONDITION
                break;//TERMINATE FROM THIS CASE
        }//SWITCH END

    }//LEVEL END

    //TYPE TEXT
    void TypeText()//TYPE TEXT START
    {
        //CONDITION START
        if (levelObjective.text.Length != objectiveText.Length)//IF LEVEL OBJECTIVE LETTERS IS NOT EQUAL TO OBJECTIVE LETTERS THEN
        {
            levelObjective.text += objectiveText[levelObjective.text.Length];//ADD OBJECTIVE LETTERS

            // Sound counts as on unless the saved "Sound" value is some other string, and a
            // missing key reads as "On".
            if (PlayerPrefs.GetString("Sound", "On").Equals("On"))//IF SOUND IS ON THEN
            {
                audioSource.PlayOneShot(audioClip);//PLAY BEEP SOUND

            }//CONDITION END

        }//CONDITION ELSE
        else
        {
            // Without this, the invoke would keep firing every 0.1 s with nothing left to type.
            CancelInvoke("TypeText");//CANCEL INVOKE

        }//CONDITION END

    }//TYPE TEXT END

    //ON CLICK
    public void OnClick(GameObject _gameObject)//CLICK START
    {
        //SWITCH START
        switch (_gameObject.name)
        {
            case "Back":
                gameObject.SetActive(false);//SET LEVEL SELECTION OFF
                // The typing loop is cancelled when leaving, so it does not keep beeping or resume
                // writing stale text when the screen is reopened.
                CancelInvoke("TypeText");//CANCEL INVOKE
                mainMenu.SetActive(true);//SET MAIN MENU ON
                break;

            case "Get":
                gameObject.SetActive(false);//SET LEVEL SELECTION OFF
                CancelInvoke("TypeText");//CANCEL INVOKE
                shop.SetActive(true);//SET SHOP ON
                break;

            case "GetReward":
                // The cash is not granted here. It arrives through the IncentiveAdReward event,
                // handled by GetCashReward while this screen is enabled.
                AdsNetwork.ShowIncentiveAd("unity");//SHOW INCENTIVE AD
                break;

            case "Ad1":
                Application.OpenURL("https://store.example/apps/details?id=com.example.game.one");//OPEN URL
                break;

            case "Ad2":
                Application.OpenURL("https://store.example/apps/details?id=com.example.game.two");//OPEN URL
                break;

            case "1":
                // Mission buttons pass their own object, whose name is parsed as the mission
                // number and whose children hold the lock overlay and highlight.
                OnLevel(_gameObject.transform);//ON LEVEL SELECTION
                break;

            case "2":
                OnLevel(_gameObject.transform);//ON LEVEL SELECTION
                break;

            case "3":
                OnLevel(_gameObject.transform);//ON LEVEL SELECTION
                break;

            case "4":
                OnLevel(_gameObject.transform);//ON LEVEL SELECTION
                break;

            case "5":
                OnLevel(_gameObject.transform);//ON LEVEL SELECTION
                break;

            case "6":
                OnLevel(_gameObject.transform);//ON LEVEL SELECTION
                break;

            case "7":
                OnLevel(_gameObject.transform);//ON LEVEL SELECTION
                break;

            case "8":
                OnLevel(_gameObject.transform);//ON LEVEL SELECTION
                break;

            case "9":
                OnLevel(_gameObject.transform);//ON LEVEL SELECTION
                break;

            case "10":
                OnLevel(_gameObject.transform);//ON LEVEL SELECTION
                break;

            case "11":
                OnLevel(_gameObject.transform);//ON LEVEL SELECTION
                break;

            case "12":
                OnLevel(_gameObject.transform);//ON LEVEL SELECTION
                break;

            case "13":
                OnLevel(_gameObject.transform);//ON LEVEL SELECTION
                break;

            case "14":
                OnLevel(_gameObject.transform);//ON LEVEL SELECTION
                break;

            case "15":
                OnLevel(_gameObject.transform);//ON LEVEL SELECTION
                break;

            case "16":
                OnLevel(_gameObject.transform);//ON LEVEL SELECTION
                break;

            case "17":
                OnLevel(_gameObject.transform);//ON LEVEL SELECTION
                break;

            case "18":
                OnLevel(_gameObject.transform);//ON LEVEL SELECTION
                break;

            case "19":
                OnLevel(_gameObject.transform);//ON LEVEL SELECTION
                break;

            case "20":
                OnLevel(_gameObject.transform);//ON LEVEL SELECTION
                break;

            case "21":
                OnLevel(_gameObject.transform);//ON LEVEL SELECTION
                break;

            case "22":
                OnLevel(_gameObject.transform);//ON LEVEL SELECTION
                break;

            case "23":
                OnLevel(_gameObject.transform);//ON LEVEL SELECTION
                break;

            case "24":
                OnLevel(_gameObject.transform);//ON LEVEL SELECTION
                break;

            case "25":
                OnLevel(_gameObject.transform);//ON LEVEL SELECTION
                break;

            case "26":
                OnLevel(_gameObject.transform);//ON LEVEL SELECTION
                break;

            case "27":
                OnLevel(_gameObject.transform);//ON LEVEL SELECTION
                break;

            case "28":
                OnLevel(_gameObject.transform);//ON LEVEL SELECTION
                break;

            case "29":
                OnLevel(_gameObject.transform);//ON LEVEL SELECTION
                break;

            case "30":
                OnLevel(_gameObject.transform);//ON LEVEL SELECTION
                break;

            case "Left":
                // The current page plays its leave animation before the index moves. The new page
                // then plays its enter animation.
                levelSets[arrowIndex - 1].GetComponent<Animation>().Play("MoveRight2");//PLAY MOVE RIGHT2 ANIMATION

                //CONDITION START
                if (arrowIndex > 1)//IF ARROW INDEX IS GREATER THAN 1 THEN
                {
                    arrowIndex--;//GO DOWN

                }//CONDITION END

                levelSets[arrowIndex - 1].GetComponent<Animation>().Play("MoveRight1");//PLAY BACK ANIMATION
                break;

            case "Right":
                levelSets[arrowIndex - 1].GetComponent<Animation>().Play("MoveLeft2");//PLAY MOVE LEFT2 ANIMATION

                //CONDITION START
                if (arrowIndex < 6)//IF ARROW INDEX IS LESS THAN 6 THEN
                {
                    arrowIndex++;//GO UP

                }//CONDITION END

                levelSets[arrowIndex - 1].GetComponent<Animation>().Play("MoveLeft1");//PLAY BACK ANIMATION
                break;

            case "Play":
                // The selection screen hides and the loading view shows before the ad is
                // requested, so the ad plays over the loading view.
                gameObject.SetActive(false);//SET LEVEL SELECTION OFF
                loading.SetActive(true);//SET LOADING ON
                AdsNetwork.ShowNonIncentiveAd("admob");//SHOW NON- INCENTIVE AD
                break;

            case "More":
                Application.OpenURL("https://store.example/apps/developer?id=ExampleStudio");//OPEN URL
                break;

            case "Rate":
                Application.OpenURL("https://store.example/apps/details?id=com.example.game.main");//OPEN URL
                break;

        }//SWITCH END

    }//CLICK END

    //ON LEVEL
    public void OnLevel(Transform _transform)//LEVEL START
    {
        //LOOP START
        for (int i = 0; i < levelSets.Length; i++)//I START
        {
            //LOOP START
            for (int j = 0; j < levelSets[i].childCount; j++)//J START
            {
                // The highlight is cleared on every page, not just the visible one, so exactly one
                // mission stays highlighted.
                levelSets[i].GetChild(j).GetChild(1).gameObject.SetActive(false);//LEVELS SET OFF

            }//LOOP END

        }//LOOP END

        SetLevelTerms(int.Parse(_transform.name));//SET LEVEL TERMS

        //CONDITION START
        if (!_transform.GetChild(0).gameObject.activeSelf)//IF ON LEVEL SELECTED IS LOCKED OR NOT THEN
        {
            _transform.GetChild(1).gameObject.SetActive(true);//SET LEVEL ON
            PlayerPrefs.SetInt("LevelId", int.Parse(_transform.name));//LEVEL ID = LEVEL ID
            play.interactable = true;//PLAY BUTTON ON

        }//CONDITION END
        else
        {
            // This also disables Play after a locked mission is viewed. "LevelId" keeps the last
            // unlocked choice, but the button stays off until an unlocked mission is tapped.
            play.interactable = false;//PLAY BUTTON OFF

        }//CONDITION END

    }//LEVEL END

}//CLASS END
