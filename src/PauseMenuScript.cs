/*
 * Keeps the static GameIsPaused flag equal to whether this menu object is enabled. It also gives
 * buttons that load the "Layout", "1" and "2" scenes.
 */
using UnityEngine;

public class PauseMenuScript : MonoBehaviour
{
    public static bool GameIsPaused = false;
    private void OnEnable()
    {
        GameIsPaused = true;
    }

    private void OnDisable()
    {
        GameIsPaused = false;
       

    }


    // Update is called once per frame
    void Update()
    {
        
    }

    public void menu()
    {
        Application.LoadLevel("Layout");
    }



    public void Retry()
    {
        Application.LoadLevel("1");
    }

    public void RetryQuick()
    {
        Application.LoadLevel("2");
    }
}
