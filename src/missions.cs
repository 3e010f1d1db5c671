/*
 * Button targets for choosing a mission: each method stores its number in the "Mission" key, then
 * loads the "seen1" scene.
 */
using UnityEngine;

public class missions : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
       
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void mission1()
    {
        // The key is written before the load, so it is already stored when the next scene starts.
        // MissionManger.Start places the player from this value, and MissionSuccess advances it
        // after a win.
        PlayerPrefs.SetInt("Mission", 1);
        Application.LoadLevel("seen1");
    }

    public void mission2()
    {
        PlayerPrefs.SetInt("Mission", 2);
        Application.LoadLevel("seen1");
    }

    public void mission3()
    {
        PlayerPrefs.SetInt("Mission", 3);
        Application.LoadLevel("seen1");
    }

    public void mission4()
    {
        PlayerPrefs.SetInt("Mission", 4);
        Application.LoadLevel("seen1");
    }

    public void mission5()
    {
        PlayerPrefs.SetInt("Mission", 5);
        Application.LoadLevel("seen1");
    }

    public void mission6()
    {
        PlayerPrefs.SetInt("Mission", 6);
        Application.LoadLevel("seen1");
    }

    public void mission7()
    {
        PlayerPrefs.SetInt("Mission", 7);
        Application.LoadLevel("seen1");
    }

    public void mission8()
    {
        PlayerPrefs.SetInt("Mission", 8);
        Application.LoadLevel("seen1");
    }
    public void mission9()
    {
        PlayerPrefs.SetInt("Mission", 9);
        Application.LoadLevel("seen1");
    }
    /// <summary>
    /// 10 is the highest value that MissionManger and MissionSuccess handle.
    /// </summary>
    public void mission10()
    {
        PlayerPrefs.SetInt("Mission", 10);
        Application.LoadLevel("seen1");
    }
}
