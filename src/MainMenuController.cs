/*
 * Drives the main menu. Start shows the play panel, starts a timed banner rotation and reveals the
 * top-bar buttons one by one, all chained through Invoke calls by method name, so renaming any of
 * those methods silently stops its chain. The public button handlers each switch on one of six
 * panels, switch the other five off and spawn the click-sound prefab; the remaining handlers load
 * a scene or open store pages. A PlayerPrefs flag records whether play was entered through quick
 * play.
 */
using UnityEngine;

public class MainMenuController : MonoBehaviour
{
    public GameObject PlayMenu,
                      StroyMode,
                      Store,
                      Options,
                      Guide,
                      Credits;

    public GameObject[] TopBarButtons;
    public GameObject[] HandAndArrows;
    public GameObject[] BannerView;

    public GameObject SoundClick;

    public void Quick_Play()
    {
        // The flag is set to 1 here and reset to 0 in Start, so it reads 1 only after quick play,
        // until this menu starts again.
        PlayerPrefs.SetInt("QucikBtn", 1);

        Application.LoadLevel("2");
    }
    /// <summary>
    /// Start shows BannerView[0], and each step shows the next banner after 4 seconds: 0 at 0 s, 1
    /// at 4 s, 2 at 8 s, 3 at 12 s, 4 at 16 s, then 1 again at 20 s. Index 0 appears only once, and
    /// the array needs at least five entries.
    /// </summary>
    void SecondBannerView()
    {
        BannerView[4].SetActive(false);
        BannerView[0].SetActive(false);
        BannerView[1].SetActive(true);
        Invoke("ThirdBannerView", 4);
    }
    void ThirdBannerView()
    {
        BannerView[1].SetActive(false);
        BannerView[2].SetActive(true);
        Invoke("FourBannerView", 4);
    }
    void FourBannerView()
    {
        BannerView[2].SetActive(false);
        BannerView[3].SetActive(true);
        Invoke("FiveBannerView", 4);
    }
    void FiveBannerView()
    {
        BannerView[3].SetActive(false);
        BannerView[4].SetActive(true);
        Invoke("SecondBannerView", 4);
    }



    // Use this for initialization
    void Start()
    {
      BannerView[0].SetActive(true);
      Invoke("SecondBannerView",4);
        PlayerPrefs.SetInt("QucikBtn", 0);
        // When Off_Hand is 1, the four hand-and-arrow hints are hidden, so HandAndArrows needs
        // four entries; an unset key reads 0 and leaves the hints as they were placed in the
        // scene.
        if (PlayerPrefs.GetInt("Off_Hand") == 1)
        {

            HandAndArrows[0].SetActive(false);
            HandAndArrows[1].SetActive(false);
            HandAndArrows[2].SetActive(false);
            HandAndArrows[3].SetActive(false);
        }


        PlayMenu.SetActive(true);
        StroyMode.SetActive(false);
        Store.SetActive(false);
        Options.SetActive(false);
        Guide.SetActive(false);
        Credits.SetActive(false);

        TopBarButtons[0].SetActive(true);
        // The top-bar buttons appear 0.15 s apart: index 0 now and index 5 at 0.75 s, so
        // TopBarButtons needs six entries.
        Invoke("Second", 0.15f);

    }
    void PlayAnim()
    {
    
    }
    public void PlayBtn()
    {
        Instantiate(SoundClick, transform.position, Quaternion.identity);
        PlayMenu.SetActive(true);
        StroyMode.SetActive(false);
        Store.SetActive(false);
        Options.SetActive(false);
        Guide.SetActive(false);
        Credits.SetActive(false);


    }
    void StroyAnim()
    {
     
    }
    public void StoryBtn()
    {
        Instantiate(SoundClick, transform.position, Quaternion.identity);
        PlayMenu.SetActive(false);
        StroyMode.SetActive(true);
        Store.SetActive(false);
        Options.SetActive(false);
        Guide.SetActive(false);
        Credits.SetActive(false);

    }
    void StoreFunc()
    {
     
    }
    public void StoreBtn()
    {
        Store.SetActive(true);
        PlayMenu.SetActive(false);
        StroyMode.SetActive(false);
        Options.SetActive(false);
        Guide.SetActive(false);
        Credits.SetActive(false);
        Instantiate(SoundClick, transform.position, Quaternion.identity);
    }

    public void OptionBtn()
    {
        Instantiate(SoundClick, transform.position, Quaternion.identity);
        PlayMenu.SetActive(false);
        StroyMode.SetActive(false);
        Store.SetActive(false);
        Options.SetActive(true);
        Guide.SetActive(false);
        Credits.SetActive(false);
    }
    public void GuideBtn()
    {
        Instantiate(SoundClick, transform.position, Quaternion.identity);
        PlayMenu.SetActive(false);
        StroyMode.SetActive(false);
        Store.SetActive(false);
        Options.SetActive(false);
        Guide.SetActive(true);
        Credits.SetActive(false);
    }
    public void CreditsBtn()
    {
        // The static interstitial call runs on every press of the credits button, before the
        // panels switch.
        AdmobMIRETRA_Interstitial._showInterstitialImmediately();
        Instantiate(SoundClick, transform.position, Quaternion.identity);
        PlayMenu.SetActive(false);
        StroyMode.SetActive(false);
        Store.SetActive(false);
        Options.SetActive(false);
        Guide.SetActive(false);
        Credits.SetActive(true);
    }
    void Second()
    {
        TopBarButtons[1].SetActive(true);
        Invoke("Third", 0.15f);
    }
    void Third()
    {
        TopBarButtons[2].SetActive(true);
        Invoke("Four", 0.15f);
    }
    void Four()
    {
        TopBarButtons[3].SetActive(true);
        Invoke("Five", 0.15f);
    }
    void Five()
    {
        TopBarButtons[4].SetActive(true);
        Invoke("Six", 0.15f);
    }
    void Six()
    {
        TopBarButtons[5].SetActive(true);
    }
    /// <summary>
    /// Each of these store buttons opens one fixed store page through Application.OpenURL and
    /// spawns no click sound.
    /// </summary>
    public void Fidget()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.appone");
    }
    public void Thai()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.apptwo");
    }
    public void Swim()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.appthree");
    }
    public void lion()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.appfour");
    }
    public void Contra()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.appfive");
    }
}
