/*
 * Handles a won mission and the buttons on its result screen. OnEnable does its work only when the
 * loaded scene is named "1", so the component does nothing on enable in any other scene. The two
 * if-chains in OnEnable must run in this order, because the second reads the "DoneMission" value
 * the first writes. The other three methods are button targets that load scenes by name.
 */
using UnityEngine;

/// <summary>
/// Runs each time this object is enabled in "1". It adds 500 money, records the finished
/// mission in "DoneMission" and advances "Mission" to the next one.
/// </summary>
public class MissionSuccess : MonoBehaviour
{
    private void OnEnable()
    {
        // This runs on every enable, so activating the object twice in one visit pays 500 twice
        // and advances "Mission" twice.
        if(Application.loadedLevelName == "1")
        {
            PlayerPrefs.SetInt("Money",PlayerPrefs.GetInt("Money") + 500);


            // Copies "Mission" into "DoneMission" for values 1 to 10. Any other value leaves
            // "DoneMission" at whatever was stored before, and the next chain then advances from
            // that older number.
            if ( PlayerPrefs.GetInt("Mission") == 1)
            {
                PlayerPrefs.SetInt("DoneMission" ,1);
                
            }
            else if (PlayerPrefs.GetInt("Mission") == 2)
            {
                PlayerPrefs.SetInt("DoneMission", 2);
            }
            else if (PlayerPrefs.GetInt("Mission") == 3)
            {
                PlayerPrefs.SetInt("DoneMission", 3);
            }

            else if (PlayerPrefs.GetInt("Mission") == 4)
            {
                PlayerPrefs.SetInt("DoneMission", 4);
            }
            else if (PlayerPrefs.GetInt("Mission") == 5)
            {
                PlayerPrefs.SetInt("DoneMission", 5);
            }
            else if (PlayerPrefs.GetInt("Mission") == 6)
            {
                PlayerPrefs.SetInt("DoneMission", 6);
            }
            else if (PlayerPrefs.GetInt("Mission") == 7)
            {
                PlayerPrefs.SetInt("DoneMission", 7);
            }
            else if (PlayerPrefs.GetInt("Mission") == 8)
            {
                PlayerPrefs.SetInt("DoneMission", 8);
            }
            else if (PlayerPrefs.GetInt("Mission") == 9)
            {
                PlayerPrefs.SetInt("DoneMission", 9);
            }
            else if (PlayerPrefs.GetInt("Mission") == 10)
            {
                PlayerPrefs.SetInt("DoneMission", 10);
            }


            // Sets "Mission" to "DoneMission" plus one, for example 3 becomes 4. A value of 10
            // stays at 10, so winning the last mission keeps mission 10 selected.
            if (PlayerPrefs.GetInt("DoneMission") == 1)
            {
                PlayerPrefs.SetInt("Mission", 2);
               
            }
            else if (PlayerPrefs.GetInt("DoneMission") == 2)
            {
                PlayerPrefs.SetInt("Mission", 3);
            }
            else if (PlayerPrefs.GetInt("DoneMission") == 3)
            {
                PlayerPrefs.SetInt("Mission", 4);
            }
            else if (PlayerPrefs.GetInt("DoneMission") == 4)
            {
                PlayerPrefs.SetInt("Mission", 5);
            }
            else if (PlayerPrefs.GetInt("DoneMission") == 5)
            {
                PlayerPrefs.SetInt("Mission", 6);
            }
            else if (PlayerPrefs.GetInt("DoneMission") == 6)
            {
                PlayerPrefs.SetInt("Mission", 7);
            }
            else if (PlayerPrefs.GetInt("DoneMission") == 7)
            {
                PlayerPrefs.SetInt("Mission", 8);
            }
            else if (PlayerPrefs.GetInt("DoneMission") == 8)
            {
                PlayerPrefs.SetInt("Mission", 9);
            }
            else if (PlayerPrefs.GetInt("DoneMission") == 9)
            {
                PlayerPrefs.SetInt("Mission", 10);
            }
            else if (PlayerPrefs.GetInt("DoneMission") == 10)
            {
                PlayerPrefs.SetInt("Mission", 10);
            }


            
            Debug.Log("yescombo");
        }

    }
    /// <summary>
    /// These button methods load scenes by name, and each name must be listed in the build settings
    /// for the load to work.
    /// </summary>
    public void menu()
    {
        Application.LoadLevel("Layout");
    }


    
    public void Next()
    {
        // Reloads scene "1". Anything there that reads "Mission" gets the value OnEnable has
        // already advanced.
        Application.LoadLevel("1");
    }

    public void RetryQuick()
    {
        Application.LoadLevel("2");
    }
}
