/*
 * Shows the stars earned on the ten mission buttons and controls which missions may be started.
 * Each time the panel is enabled, OnEnable runs the same block for missions 1 to 10. A block first
 * writes a star value into that mission's PlayerPrefs key, when the key is still 0 and DoneMission
 * has reached the mission number. It then lights that mission's stars from the stored value. The
 * handlers MissionOne to MissionTen store the chosen number under Mission and load scene "1". When
 * the previous mission is not done, they instead show the ClearPreviousMission notice for two
 * seconds.
 */
using UnityEngine;

public class MissionSelectionPanel : MonoBehaviour
{

    /// <summary>
    /// Each array holds the star objects of one mission button, in order. An array needs three
    /// entries once its mission's key is 1, and two entries when the key is 2.
    /// </summary>
    public GameObject[] MissionOneStars;
    public GameObject[] MissionTwoStars;
    public GameObject[] MissionThreeStars;
    public GameObject[] MissionFourStars;
    public GameObject[] MissionFiveStars;
    public GameObject[] MissionSixStars;
    public GameObject[] MissionSevenStars;
    public GameObject[] MissionEightStars;
    public GameObject[] MissionNineStars;
    public GameObject[] MissionTenStars;

    /// <summary>
    /// The notice shown when a locked mission is chosen; ClearPreviousMissionInvoke hides it again
    /// two seconds later.
    /// </summary>
    public GameObject ClearPreviousMission;
    // Use this for initialization
    void OnEnable()
    {
        //mission 1
        if (PlayerPrefs.GetInt("MissionOneThreeStars") == 0)
        {
            // PlayerPrefs.GetInt returns 0 for a key never written, so a fresh install reaches
            // this check. With DoneMission at 1 or more, the key becomes 1 and is saved. Later
            // enables then skip the check and keep the stars, even if DoneMission is lowered.
            if (PlayerPrefs.GetInt("DoneMission") >= 1)
            {
                PlayerPrefs.SetInt("MissionOneThreeStars", 1);
            }
            else if (PlayerPrefs.GetInt("DoneMission") >= 1)
            {
                PlayerPrefs.SetInt("MissionOneThreeStars", 2);
            }
        }
        // A stored 1 lights all three stars, a stored 2 lights the first two, and any other value
        // lights none. Stars are only switched on here, so any star already active in the scene
        // stays active.
        if (PlayerPrefs.GetInt("MissionOneThreeStars") == 1)
        {
            MissionOneStars[0].SetActive(true);
            MissionOneStars[1].SetActive(true);
            MissionOneStars[2].SetActive(true);
        }
        else if (PlayerPrefs.GetInt("MissionOneThreeStars") == 2)
        {
            MissionOneStars[0].SetActive(true);
            MissionOneStars[1].SetActive(true);
        }

        //mission 2
        if (PlayerPrefs.GetInt("MissionTwoThreeStars") == 0)
        {
            // Mission 2 follows the same rule. With DoneMission = 1, the test 1 >= 2 fails and the
            // key stays 0, so no stars show; once DoneMission reaches 2, the key becomes 1.
            if (PlayerPrefs.GetInt("DoneMission") >= 2)
            {
                PlayerPrefs.SetInt("MissionTwoThreeStars", 1);
            }
            else if (PlayerPrefs.GetInt("DoneMission") >= 2)
            {
                PlayerPrefs.SetInt("MissionTwoThreeStars", 2);
            }
        }
        // MissionTwoStars needs three entries once this key is 1.
        if (PlayerPrefs.GetInt("MissionTwoThreeStars") == 1)
        {
            MissionTwoStars[0].SetActive(true);
            MissionTwoStars[1].SetActive(true);
            MissionTwoStars[2].SetActive(true);
        }
        else if (PlayerPrefs.GetInt("MissionTwoThreeStars") == 2)
        {
            MissionTwoStars[0].SetActive(true);
            MissionTwoStars[1].SetActive(true);
        }

        //mission 3
        if (PlayerPrefs.GetInt("MissionThreeThreeStars") == 0)
        {
            // Worked case: with DoneMission = 5, the first enable stores 1 for missions 1 to 5.
            // Missions 6 to 10 keep 0 until DoneMission reaches their numbers.
            if (PlayerPrefs.GetInt("DoneMission") >= 3)
            {
                PlayerPrefs.SetInt("MissionThreeThreeStars", 1);
            }
            else if (PlayerPrefs.GetInt("DoneMission") >= 3)
            {
                PlayerPrefs.SetInt("MissionThreeThreeStars", 2);
            }
        }
        if (PlayerPrefs.GetInt("MissionThreeThreeStars") == 1)
        {
            MissionThreeStars[0].SetActive(true);
            MissionThreeStars[1].SetActive(true);
            MissionThreeStars[2].SetActive(true);
        }
        else if (PlayerPrefs.GetInt("MissionThreeThreeStars") == 2)
        {
            MissionThreeStars[0].SetActive(true);
            MissionThreeStars[1].SetActive(true);
        }
        //mission 4
        if (PlayerPrefs.GetInt("MissionFourThreeStars") == 0)
        {
            // Mission 4 earns its key once DoneMission is 4 or more; the write happens on the
            // first enable after that.
            if (PlayerPrefs.GetInt("DoneMission") >= 4)
            {
                PlayerPrefs.SetInt("MissionFourThreeStars", 1);
            }
            else if (PlayerPrefs.GetInt("DoneMission") >= 4)
            {
                PlayerPrefs.SetInt("MissionFourThreeStars", 2);
            }
        }
        if (PlayerPrefs.GetInt("MissionFourThreeStars") == 1)
        {
            MissionFourStars[0].SetActive(true);
            MissionFourStars[1].SetActive(true);
            MissionFourStars[2].SetActive(true);
        }
        else if (PlayerPrefs.GetInt("MissionFourThreeStars") == 2)
        {
            MissionFourStars[0].SetActive(true);
            MissionFourStars[1].SetActive(true);
        }

        //mission 5
        if (PlayerPrefs.GetInt("MissionFiveThreeStars") == 0)
        {
            // The star threshold equals the mission number, while MissionFive only needs
            // DoneMission of 4 to play, so a mission can be playable before its stars show.
            if (PlayerPrefs.GetInt("DoneMission") >= 5)
            {
                PlayerPrefs.SetInt("MissionFiveThreeStars", 1);
            }
            else if (PlayerPrefs.GetInt("DoneMission") >= 5)
            {
                PlayerPrefs.SetInt("MissionFiveThreeStars", 2);
            }
        }
        if (PlayerPrefs.GetInt("MissionFiveThreeStars") == 1)
        {
            MissionFiveStars[0].SetActive(true);
            MissionFiveStars[1].SetActive(true);
            MissionFiveStars[2].SetActive(true);
        }
        else if (PlayerPrefs.GetInt("MissionFiveThreeStars") == 2)
        {
            MissionFiveStars[0].SetActive(true);
            MissionFiveStars[1].SetActive(true);
        }
        //mission 6
        if (PlayerPrefs.GetInt("MissionSixThreeStars") == 0)
        {
            // Each block reads DoneMission afresh, but nothing in OnEnable changes that key, so
            // all ten blocks see the same value within one enable.
            if (PlayerPrefs.GetInt("DoneMission") >= 6)
            {
                PlayerPrefs.SetInt("MissionSixThreeStars", 1);
            }
            else if (PlayerPrefs.GetInt("DoneMission") >= 6)
            {
                PlayerPrefs.SetInt("MissionSixThreeStars", 2);
            }
        }
        if (PlayerPrefs.GetInt("MissionSixThreeStars") == 1)
        {
            MissionSixStars[0].SetActive(true);
            MissionSixStars[1].SetActive(true);
            MissionSixStars[2].SetActive(true);
        }
        else if (PlayerPrefs.GetInt("MissionSixThreeStars") == 2)
        {
            MissionSixStars[0].SetActive(true);
            MissionSixStars[1].SetActive(true);
        }
        //mission 7
        if (PlayerPrefs.GetInt("MissionSevenThreeStars") == 0)
        {
            // For mission 7, a DoneMission of 6 leaves this key at 0, while MissionSeven already
            // lets the mission start.
            if (PlayerPrefs.GetInt("DoneMission") >= 7)
            {
                PlayerPrefs.SetInt("MissionSevenThreeStars", 1);
            }
            else if (PlayerPrefs.GetInt("DoneMission") >= 7)
            {
                PlayerPrefs.SetInt("MissionSevenThreeStars", 2);
            }
        }
        if (PlayerPrefs.GetInt("MissionSevenThreeStars") == 1)
        {
            MissionSevenStars[0].SetActive(true);
            MissionSevenStars[1].SetActive(true);
            MissionSevenStars[2].SetActive(true);
        }
        else if (PlayerPrefs.GetInt("MissionSevenThreeStars") == 2)
        {
            MissionSevenStars[0].SetActive(true);
            MissionSevenStars[1].SetActive(true);

        }

        //mission 8
        if (PlayerPrefs.GetInt("MissionEightThreeStars") == 0)
        {
            // The keys follow the pattern Mission<Number>ThreeStars. A key name that was never
            // written reads as 0, so its mission shows no stars.
            if (PlayerPrefs.GetInt("DoneMission") >= 8)
            {
                PlayerPrefs.SetInt("MissionEightThreeStars", 1);
            }
            else if (PlayerPrefs.GetInt("DoneMission") >= 8)
            {
                PlayerPrefs.SetInt("MissionEightThreeStars", 2);
            }
        }
        if (PlayerPrefs.GetInt("MissionEightThreeStars") == 1)
        {
            MissionEightStars[0].SetActive(true);
            MissionEightStars[1].SetActive(true);
            MissionEightStars[2].SetActive(true);
        }
        else if (PlayerPrefs.GetInt("MissionEightThreeStars") == 2)
        {
            MissionEightStars[0].SetActive(true);
            MissionEightStars[1].SetActive(true);

        }

        //mission 9
        if (PlayerPrefs.GetInt("MissionNineThreeStars") == 0)
        {
            // Mission 9 earns its stars once DoneMission is 9 or more.
            if (PlayerPrefs.GetInt("DoneMission") >= 9)
            {
                PlayerPrefs.SetInt("MissionNineThreeStars", 1);
            }
            else if (PlayerPrefs.GetInt("DoneMission") >= 9)
            {
                PlayerPrefs.SetInt("MissionNineThreeStars", 2);
            }
        }
        if (PlayerPrefs.GetInt("MissionNineThreeStars") == 1)
        {
            MissionNineStars[0].SetActive(true);
            MissionNineStars[1].SetActive(true);
            MissionNineStars[2].SetActive(true);
        }
        else if (PlayerPrefs.GetInt("MissionNineThreeStars") == 2)
        {
            MissionNineStars[0].SetActive(true);
            MissionNineStars[1].SetActive(true);

        }

        //mission 10
        if (PlayerPrefs.GetInt("MissionTenThreeStars") == 0)
        {
            // This is the last block. With DoneMission at 10 or above, every mission key is 1
            // after this enable.
            if (PlayerPrefs.GetInt("DoneMission") >= 10)
            {
                PlayerPrefs.SetInt("MissionTenThreeStars", 1);
            }
            else if (PlayerPrefs.GetInt("DoneMission") >= 10)
            {
                PlayerPrefs.SetInt("MissionTenThreeStars", 2);
            }
        }
        if (PlayerPrefs.GetInt("MissionTenThreeStars") == 1)
        {
            MissionTenStars[0].SetActive(true);
            MissionTenStars[1].SetActive(true);
            MissionTenStars[2].SetActive(true);
        }
        else if (PlayerPrefs.GetInt("MissionTenThreeStars") == 2)
        {
            MissionTenStars[0].SetActive(true);
            MissionTenStars[1].SetActive(true);

        }

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Mission 1 has no prerequisite. It stores 1 under Mission, which Star_Cube.MissionDone later
    /// compares against 3, and loads scene "1".
    /// </summary>
    public void MissionOne()
    {

        PlayerPrefs.SetInt("Mission", 1);
        Application.LoadLevel("1");


    }
    public void MissionTwo()
    {
        // Mission N unlocks when DoneMission is at least N - 1, so here 1 or more opens mission 2.
        // Otherwise the notice shows and a hide is scheduled two seconds later.
        if (PlayerPrefs.GetInt("DoneMission") >= 1)
        {
            PlayerPrefs.SetInt("Mission", 2);
            Application.LoadLevel("1");
        }
        else
        {

            ClearPreviousMission.SetActive(true);
            // Each refused press schedules its own hide, so pressing again within two seconds lets
            // the first hide close the notice early.
            Invoke("ClearPreviousMissionInvoke", 2);
        }
    }
    /// <summary>
    /// This is the target of the Invoke calls by name; renaming it leaves every locked-mission
    /// notice showing.
    /// </summary>
    void ClearPreviousMissionInvoke()
    {
        ClearPreviousMission.SetActive(false);
    }
    public void MissionThree()
    {
        // For example, DoneMission = 1 shows the notice, while 2 stores Mission = 3 and loads
        // scene "1".
        if (PlayerPrefs.GetInt("DoneMission") >= 2)
        {
            PlayerPrefs.SetInt("Mission", 3);
            Application.LoadLevel("1");
        }
        else
        {
            ClearPreviousMission.SetActive(true);
            Invoke("ClearPreviousMissionInvoke", 2);
        }
    }
    public void MissionFour()
    {
        if (PlayerPrefs.GetInt("DoneMission") >= 3)
        {
            PlayerPrefs.SetInt("Mission", 4);
            Application.LoadLevel("1");
        }
        else
        {
            ClearPreviousMission.SetActive(true);
            Invoke("ClearPreviousMissionInvoke", 2);
        }
    }
    public void MissionFive()
    {
        if (PlayerPrefs.GetInt("DoneMission") >= 4)
        {
            PlayerPrefs.SetInt("Mission", 5);
            Application.LoadLevel("1");
        }
        else
        {
            ClearPreviousMission.SetActive(true);
            Invoke("ClearPreviousMissionInvoke", 2);

        }
    }
    public void MissionSix()
    {
        if (PlayerPrefs.GetInt("DoneMission") >= 5)
        {
            PlayerPrefs.SetInt("Mission", 6);
            Application.LoadLevel("1");

        }
        else
        {
            ClearPreviousMission.SetActive(true);
            Invoke("ClearPreviousMissionInvoke", 2);

        }
    }
    public void MissionSeven()
    {
        if (PlayerPrefs.GetInt("DoneMission") >= 6)
        {
            PlayerPrefs.SetInt("Mission", 7);
            Application.LoadLevel("1");
        }
        else
        {
            ClearPreviousMission.SetActive(true);
            Invoke("ClearPreviousMissionInvoke", 2);

        }
    }
    public void MissionEight()
    {
        if (PlayerPrefs.GetInt("DoneMission") >= 7)
        {
            PlayerPrefs.SetInt("Mission", 8);
            Application.LoadLevel("1");
        }
        else
        {
            ClearPreviousMission.SetActive(true);
            Invoke("ClearPreviousMissionInvoke", 2);

        }
    }
    public void MissionNine()
    {
        if (PlayerPrefs.GetInt("DoneMission") >= 8)
        {
            PlayerPrefs.SetInt("Mission", 9);
            Application.LoadLevel("1");
        }
        else
        {
            ClearPreviousMission.SetActive(true);
            Invoke("ClearPreviousMissionInvoke", 2);

        }
    }

    public void MissionTen()
    {
        // Mission 10 needs DoneMission of 9 or more. Every mission loads the same scene "1", and
        // only the stored Mission value tells them apart.
        if (PlayerPrefs.GetInt("DoneMission") >= 9)
        {
            PlayerPrefs.SetInt("Mission", 10);
            Application.LoadLevel("1");
        }
        else
        {
            ClearPreviousMission.SetActive(true);
            Invoke("ClearPreviousMissionInvoke", 2);

        }
    }



}
