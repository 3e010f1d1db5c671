/*
 * Sets up the mission scene once at start, using values stored in PlayerPrefs. It first clears the
 * static pause flag shared with PauseMenuScript, resets "ZombieCount" to 0 and sets "Off_Hand" to
 * 1. Then, while "QucikBtn" is 0, it reads the mission number N from "Mission" and moves Player to
 * PlayerPosition[N-1]. It also zeroes that mission's three-stars key and activates Missions[N-1].
 * The two arrays are parallel, indexed by mission number minus one.
 */
using UnityEngine;

public class MissionManger : MonoBehaviour
{
    public GameObject Player;
    /// <summary>
    /// Mission roots. Start activates only the entry at index "Mission" minus one, so this array
    /// and PlayerPosition each need at least as many entries as the highest mission played, up to
    /// 10.
    /// </summary>
    public GameObject[] Missions;
    public GameObject[] PlayerPosition;
    // Start is called before the first frame update
    void Start()
    {
        // The flag is static and keeps its value across scene loads, so a pause left on in an
        // earlier scene would otherwise carry into this one.
        PauseMenuScript.GameIsPaused = false;
        PlayerPrefs.SetInt("ZombieCount",0);
        PlayerPrefs.SetInt("Off_Hand",1);

        // GetInt returns 0 for a missing key, so a player who never set "QucikBtn" takes the
        // mission branch. Any non-zero value skips placement and activation entirely.
        if (PlayerPrefs.GetInt("QucikBtn") == 0)
        {

            // Example: "Mission" 3 moves Player to PlayerPosition[2], sets
            // "MissionThreeThreeStars" to 0 and activates Missions[2]. A value of 0 or above 10
            // matches no branch and leaves every mission inactive.
            if (PlayerPrefs.GetInt("Mission") == 1)
            {
                Player.transform.position = PlayerPosition[0].transform.position;
                PlayerPrefs.SetInt("MissionOneThreeStars", 0);
                Missions[0].SetActive(true);
            }
            else if (PlayerPrefs.GetInt("Mission") == 2)
            {

                Player.transform.position = PlayerPosition[1].transform.position;
                PlayerPrefs.SetInt("MissionTwoThreeStars", 0);
                Missions[1].SetActive(true);
            }
            else if (PlayerPrefs.GetInt("Mission") == 3)
            {

                Player.transform.position = PlayerPosition[2].transform.position;
                PlayerPrefs.SetInt("MissionThreeThreeStars", 0);

                Missions[2].SetActive(true);
            }
            else if (PlayerPrefs.GetInt("Mission") == 4)
            {
                Player.transform.position = PlayerPosition[3].transform.position;
                PlayerPrefs.SetInt("MissionFourThreeStars", 0);
                Missions[3].SetActive(true);
            }
            else if (PlayerPrefs.GetInt("Mission") == 5)
            {
                Player.transform.position = PlayerPosition[4].transform.position;
                PlayerPrefs.SetInt("MissionFiveThreeStars", 0);
                Missions[4].SetActive(true);
            }
            else if (PlayerPrefs.GetInt("Mission") == 6)
            {
                Player.transform.position = PlayerPosition[5].transform.position;
                PlayerPrefs.SetInt("MissionSixThreeStars", 0);
                Missions[5].SetActive(true);
            }
            else if (PlayerPrefs.GetInt("Mission") == 7)
            {
                Player.transform.position = PlayerPosition[6].transform.position;
                PlayerPrefs.SetInt("MissionSevenThreeStars", 0);
                Missions[6].SetActive(true);
            }
            else if (PlayerPrefs.GetInt("Mission") == 8)
            {
                Player.transform.position = PlayerPosition[7].transform.position;
                PlayerPrefs.SetInt("MissionEightThreeStars", 0);
                Missions[7].SetActive(true);
            }

            else if (PlayerPrefs.GetInt("Mission") == 9)
            {
                Player.transform.position = PlayerPosition[8].transform.position;
                PlayerPrefs.SetInt("MissionNineThreeStars", 0);
                Missions[8].SetActive(true);
            }

            else if (PlayerPrefs.GetInt("Mission") == 10)
            {
                Player.transform.position = PlayerPosition[9].transform.position;
                PlayerPrefs.SetInt("MissionTenThreeStars", 0);
                Missions[9].SetActive(true);
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
