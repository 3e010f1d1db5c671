/*
 * Handles the buttons of a back menu: six methods each open a fixed web page through
 * Application.OpenURL, and SoundChnage switches the game-wide listener volume between full and
 * silent.
 */
using UnityEngine;

public class BackAnim : MonoBehaviour
{

    private bool soundOff;

    // Use this for initialization
    void OnEnable()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }
    public void Terms()
    {

        Application.OpenURL("https://studio.example/terms.html");
    }
    public void Privacy()
    {
        Application.OpenURL("https://studio.example/privacy.html");
    }
    public void FB()
    {
        Application.OpenURL("https://www.facebook.com/examplestudiopage/");
    }
    public void gMAIL()
    {
        Application.OpenURL("https://plus.google.com/u/0/000000000000000000000");
    }
    public void Web()
    {
        Application.OpenURL("https://studio.example/");
    }
    public void YOUtube()
    {
        Application.OpenURL("https://www.youtube.com/channel/EXAMPLE_CHANNEL_ID");
    }
    public void SoundChnage()
    {
        // soundOff starts false, so the first call mutes (volume 0), the second restores 1, and so
        // on; the flag is not saved, so a new instance starts unmuted again.
        soundOff = !soundOff;

        if (!soundOff)
        {
            AudioListener.volume = 1;

        }
        else
        {
            AudioListener.volume = 0;
        }
    }

}
