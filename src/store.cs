/*
 * Gun shop screen backed by PlayerPrefs. "Money" holds the balance, "Gun" counts the guns bought
 * in order, and "UseGun" records the gun chosen before play. Each gun k costs 500 times k and goes
 * through three steps: its Buy method checks the balance and opens a confirm popup, its
 * PurchaseYes method spends the money and raises "Gun", and its Use method picks it and switches
 * to the mission panel. Start and Update both turn on the first "Gun" use buttons and hide their
 * price labels. Update does this every frame, so a purchase shows at once.
 */
using UnityEngine;
using UnityEngine.UI;
public class store : MonoBehaviour
{
    /// <summary>
    /// Shown by BuyUseFirst and by every Use method, which also hide this store object; once the
    /// object is hidden, this component's Update stops running.
    /// </summary>
    public GameObject MissionPanel;
    /// <summary>
    /// Parallel to DiscriptionAndPrice: index k-1 belongs to gun k. Both arrays need seven entries,
    /// because a "Gun" value of 7 touches indices 0 to 6.
    /// </summary>
    public GameObject[] UseButtonGuns;
    public GameObject[] DiscriptionAndPrice;
    /// <summary>
    /// Shown by any Buy method when the balance is too low, and hidden again only by
    /// CancelInsuffientPopup.
    /// </summary>
    public GameObject InsufficientBalancePopup;
    /// <summary>
    /// Confirm popups, one per gun. Each is opened by its Buy method and closed by its PurchaseYes
    /// or CancelNo method.
    /// </summary>
    public GameObject AreYouSureOne;
    public GameObject AreYouSureTwo;
    public GameObject AreYouSureThree;
    public GameObject AreYouSureFour;
    public GameObject AreYouSureFive;
    public GameObject AreYouSureSix;
    public GameObject AreYouSureSeven;
    /// <summary>
    /// Rewritten from "Money" every frame in Update.
    /// </summary>
    public Text Money;
    /// <summary>
    /// Prefab spawned at the "Parjd" object after each completed purchase.
    /// </summary>
    public GameObject ParticleBuy;
    /// <summary>
    /// Shown for two seconds when PurchaseOneYes or PurchaseTwoYes runs while "Gun" is not the
    /// value that purchase expects.
    /// </summary>
    public GameObject SequencePanel;
    
    // ADD GUN1........................................................................................................
    public void BuyUseFirst()
    {
        // Picks the starting gun, "UseGun" 0, which needs no purchase.
        MissionPanel.SetActive(true);
        this.gameObject.SetActive(false);
        PlayerPrefs.SetInt("UseGun", 0);

    }
    // Start is called before the first frame update
    void Start()
    {
        
        // A "Gun" value of n turns on use buttons 0 to n-1 and hides the same price labels; for
        // example, 3 turns on UseButtonGuns[0] to [2]. A value of 0, or above 7, matches no branch
        // and leaves the inspector state as it is. Nothing here turns a button back off.
        if (PlayerPrefs.GetInt("Gun") == 1)
        {
            UseButtonGuns[0].SetActive(true);
            DiscriptionAndPrice[0].SetActive(false);
        }

        else if (PlayerPrefs.GetInt("Gun") == 2)
        {
            UseButtonGuns[0].SetActive(true);
            UseButtonGuns[1].SetActive(true);
            DiscriptionAndPrice[0].SetActive(false);
            DiscriptionAndPrice[1].SetActive(false);
        }

        else if (PlayerPrefs.GetInt("Gun") == 3)
        {
            UseButtonGuns[0].SetActive(true);
            UseButtonGuns[1].SetActive(true);
            UseButtonGuns[2].SetActive(true);
            DiscriptionAndPrice[0].SetActive(false);
            DiscriptionAndPrice[1].SetActive(false);
            DiscriptionAndPrice[2].SetActive(false);
        }

        else if (PlayerPrefs.GetInt("Gun") == 4)
        {
            UseButtonGuns[0].SetActive(true);
            UseButtonGuns[1].SetActive(true);
            UseButtonGuns[2].SetActive(true);
            UseButtonGuns[3].SetActive(true);
            DiscriptionAndPrice[0].SetActive(false);
            DiscriptionAndPrice[1].SetActive(false);
            DiscriptionAndPrice[2].SetActive(false);
            DiscriptionAndPrice[3].SetActive(false);
        }

        else if (PlayerPrefs.GetInt("Gun") == 5)
        {
            UseButtonGuns[0].SetActive(true);
            UseButtonGuns[1].SetActive(true);
            UseButtonGuns[2].SetActive(true);
            UseButtonGuns[3].SetActive(true);
            UseButtonGuns[4].SetActive(true);
            DiscriptionAndPrice[0].SetActive(false);
            DiscriptionAndPrice[1].SetActive(false);
            DiscriptionAndPrice[2].SetActive(false);
            DiscriptionAndPrice[3].SetActive(false);
            DiscriptionAndPrice[4].SetActive(false);
        }

        else if (PlayerPrefs.GetInt("Gun") == 6)
        {
            UseButtonGuns[0].SetActive(true);
            UseButtonGuns[1].SetActive(true);
            UseButtonGuns[2].SetActive(true);
            UseButtonGuns[3].SetActive(true);
            UseButtonGuns[4].SetActive(true);
            UseButtonGuns[5].SetActive(true);
            DiscriptionAndPrice[0].SetActive(false);
            DiscriptionAndPrice[1].SetActive(false);
            DiscriptionAndPrice[2].SetActive(false);
            DiscriptionAndPrice[3].SetActive(false);
            DiscriptionAndPrice[4].SetActive(false);
            DiscriptionAndPrice[5].SetActive(false);
        }


        else if (PlayerPrefs.GetInt("Gun") == 7)
        {
            UseButtonGuns[0].SetActive(true);
            UseButtonGuns[1].SetActive(true);
            UseButtonGuns[2].SetActive(true);
            UseButtonGuns[3].SetActive(true);
            UseButtonGuns[4].SetActive(true);
            UseButtonGuns[5].SetActive(true);
            UseButtonGuns[6].SetActive(true);
            DiscriptionAndPrice[0].SetActive(false);
            DiscriptionAndPrice[1].SetActive(false);
            DiscriptionAndPrice[2].SetActive(false);
            DiscriptionAndPrice[3].SetActive(false);
            DiscriptionAndPrice[4].SetActive(false);
            DiscriptionAndPrice[5].SetActive(false);
            DiscriptionAndPrice[6].SetActive(false);
        }
    }

    public void CancelInsuffientPopup()
    {
        // Closes the popup that any of the seven Buy methods can open.
        InsufficientBalancePopup.SetActive(false);
    }

    public void BuyOne()
    {
        // The test is strictly greater than, so a balance of exactly 500 is reported as
        // insufficient. BuyTwo to BuySeven use the same rule with 1000 to 3500.
        if (PlayerPrefs.GetInt("Money")>500)
        {
            AreYouSureOne.SetActive(true);
        }

        else
        {
            InsufficientBalancePopup.SetActive(true);
        }

    }
    public void PurchaseOneYes()
    {
        // Gun one can be bought only while "Gun" is 0. Otherwise SequencePanel appears instead and
        // nothing is charged.
        if (PlayerPrefs.GetInt("Gun") == 0)
        {
            // Charges "Money" directly without checking the balance again; the only check is in
            // BuyOne, before the popup opens.
            PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") - 500);
            AreYouSureOne.SetActive(false);
            PlayerPrefs.SetInt("Gun", 1);
            UseButtonGuns[0].SetActive(true);
            // This call comes before the particle spawn. If it throws, the particle is skipped,
            // but "Money" and "Gun" are already updated.
            AdmobMIRETRA_Interstitial._showInterstitialImmediately();

            // GameObject.Find searches active objects by name on every call. If there is no active
            // "Parjd", it returns null and .transform throws.
            Instantiate(ParticleBuy, GameObject.Find("Parjd").transform.position, Quaternion.identity);
           
        }
          
        else
        {
            SequencePanel.SetActive(true);
            // Invoke finds the method by its name string, so renaming Off_SequencePanel would
            // leave the panel shown.
            Invoke("Off_SequencePanel",2f);
        }
    }

    public void Off_SequencePanel() 
    {
        // Called two seconds later by the Invoke in PurchaseOneYes and PurchaseTwoYes.
        SequencePanel.SetActive(false);
    }


    public void CancelPurchaseOneNo()
    {
        // Closes the gun-one confirm popup without charging anything.
        AreYouSureOne.SetActive(false);
    }


    public void UseOneGun()
    {
        MissionPanel.SetActive(true);
        this.gameObject.SetActive(false);
        // "UseGun" holds the gun number k in purchase order; UseTwoGun through UseSevenGun store 2
        // to 7 the same way.
        PlayerPrefs.SetInt("UseGun", 1);
    }


// ADD GUN2................................................................................................................

    public void BuyTwo()
    {
        // Example: "Money" 1000 fails this test and opens InsufficientBalancePopup, while 1001
        // opens AreYouSureTwo.
        if (PlayerPrefs.GetInt("Money") > 1000)
        {
            AreYouSureTwo.SetActive(true);
        }

        else
        {
            InsufficientBalancePopup.SetActive(true);
        }

    }
    public void PurchaseTwoYes()
    {


        // Requires "Gun" to be exactly 1, so gun two cannot be bought before gun one, or again
        // once "Gun" has passed 1.
        if (PlayerPrefs.GetInt("Gun") == 1)
        {
            PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") - 1000);
            AreYouSureTwo.SetActive(false);
            PlayerPrefs.SetInt("Gun", 2);
            // Update would also turn this button on in the next frame from "Gun"; setting it here
            // makes it visible at once.
            UseButtonGuns[1].SetActive(true);
            AdmobMIRETRA_Interstitial._showInterstitialImmediately();
            Instantiate(ParticleBuy, GameObject.Find("Parjd").transform.position, Quaternion.identity);
        }

        else
        {
            SequencePanel.SetActive(true);
            Invoke("Off_SequencePanel", 2f);
        }




    }


    public void CancelPurchaseTwoNo()
    {
        AreYouSureTwo.SetActive(false);
    }


    public void UseTwoGun()
    {
        MissionPanel.SetActive(true);
        this.gameObject.SetActive(false);
        PlayerPrefs.SetInt("UseGun", 2);
    }



    // ADD GUN3................................................................................................................

    public void BuyThree()
    {
        if (PlayerPrefs.GetInt("Money") > 1500)
        {
            AreYouSureThree.SetActive(true);
        }

        else
        {
            InsufficientBalancePopup.SetActive(true);
        }

    }
    public void PurchaseThreeYes()
    {
        // There is no "Gun" check here, unlike guns one and two. "Gun" becomes 3 whatever it was
        // before, so Update then also shows the use buttons for guns one and two.
        PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") - 1500);
        AreYouSureThree.SetActive(false);
        PlayerPrefs.SetInt("Gun", 3);
        UseButtonGuns[2].SetActive(true);
        AdmobMIRETRA_Interstitial._showInterstitialImmediately();
        Instantiate(ParticleBuy, GameObject.Find("Parjd").transform.position, Quaternion.identity);
    }


    public void CancelPurchaseThreeNo()
    {
        AreYouSureThree.SetActive(false);
    }


    public void UseThreeGun()
    {
        MissionPanel.SetActive(true);
        this.gameObject.SetActive(false);
        PlayerPrefs.SetInt("UseGun", 3);
    }

    // ADD GUN4................................................................................................................

    public void BuyFour()
    {

        // Threshold 2000, with the same strict comparison as BuyOne.
        if (PlayerPrefs.GetInt("Money") > 2000)
        {
            AreYouSureFour.SetActive(true);
        }

        else
        {
            InsufficientBalancePopup.SetActive(true);
        }

    }
    public void PurchaseFourYes()
    {
        // Charges 2000 and sets "Gun" to 4 without checking its current value, as guns three to
        // seven all do.
        PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") - 2000);
        AreYouSureFour.SetActive(false);
        PlayerPrefs.SetInt("Gun", 4);
        UseButtonGuns[3].SetActive(true);
        AdmobMIRETRA_Interstitial._showInterstitialImmediately();
        Instantiate(ParticleBuy, GameObject.Find("Parjd").transform.position, Quaternion.identity);
    }


    public void CancelPurchaseFourNo()
    {
        AreYouSureFour.SetActive(false);
    }


    public void UseFourGun()
    {
        MissionPanel.SetActive(true);
        this.gameObject.SetActive(false);
        PlayerPrefs.SetInt("UseGun", 4);
    }


    // ADD GUN5................................................................................................................


    public void BuyFive()
    {

        // Opens AreYouSureFive only when the balance is above 2500.
        if (PlayerPrefs.GetInt("Money") > 2500)
        {
            AreYouSureFive.SetActive(true);
        }

        else
        {
            InsufficientBalancePopup.SetActive(true);
        }

    }
    public void PurchaseFiveYes()
    {
        PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") - 2500);
        AreYouSureFive.SetActive(false);
        PlayerPrefs.SetInt("Gun", 5);
        UseButtonGuns[4].SetActive(true);
        AdmobMIRETRA_Interstitial._showInterstitialImmediately();
        Instantiate(ParticleBuy, GameObject.Find("Parjd").transform.position, Quaternion.identity);
    }


    public void CancelPurchaseFiveNo()
    {
        AreYouSureFive.SetActive(false);
    }


    public void UseFiveGun()
    {
        MissionPanel.SetActive(true);
        this.gameObject.SetActive(false);
        PlayerPrefs.SetInt("UseGun", 5);
    }


    // ADD GUN6................................................................................................................

    public void BuySix()
    {

        // Opens AreYouSureSix only when the balance is above 3000.
        if (PlayerPrefs.GetInt("Money") > 3000)
        {
            AreYouSureSix.SetActive(true);
        }

        else
        {
            InsufficientBalancePopup.SetActive(true);
        }

    }
    public void PurchaseSixYes()
    {
        PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") - 3000);
        AreYouSureSix.SetActive(false);
        PlayerPrefs.SetInt("Gun", 6);
        UseButtonGuns[5].SetActive(true);
        AdmobMIRETRA_Interstitial._showInterstitialImmediately();
        // Every purchase spawns a new ParticleBuy instance, and nothing in this class destroys it.
        Instantiate(ParticleBuy, GameObject.Find("Parjd").transform.position, Quaternion.identity);
    }


    public void CancelPurchaseSixNo()
    {
        AreYouSureSix.SetActive(false);
    }


    public void UseSixGun()
    {
        MissionPanel.SetActive(true);
        this.gameObject.SetActive(false);
        PlayerPrefs.SetInt("UseGun", 6);
    }


    // ADD GUN7................................................................................................................

    public void BuySeven()
    {

        // Gun seven, the last, needs a balance above 3500.
        if (PlayerPrefs.GetInt("Money") > 3500)
        {
            AreYouSureSeven.SetActive(true);
        }

        else
        {
            InsufficientBalancePopup.SetActive(true);
        }

    }
    public void PurchaseSevenYes()
    {
        // 3500 is the highest price. With "Money" at exactly 3500, BuySeven never opens this
        // popup.
        PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") - 3500);
        AreYouSureSeven.SetActive(false);
        PlayerPrefs.SetInt("Gun", 7);
        UseButtonGuns[6].SetActive(true);
        AdmobMIRETRA_Interstitial._showInterstitialImmediately();
        Instantiate(ParticleBuy, GameObject.Find("Parjd").transform.position, Quaternion.identity);
    }


    public void CancelPurchaseSevenNo()
    {
        AreYouSureSeven.SetActive(false);
    }


    public void UseSevenGun()
    {
        MissionPanel.SetActive(true);
        this.gameObject.SetActive(false);
        // 7 is the highest "UseGun" value this shop writes.
        PlayerPrefs.SetInt("UseGun", 7);
    }


    // Update is called once per frame
    void Update()
    {
        // Shows the balance every frame, so any change to "Money", here or elsewhere, appears
        // without a separate refresh call.
        Money.text = PlayerPrefs.GetInt("Money") + "";



        // The same unlock display as Start, repeated every frame. It only turns buttons on and
        // labels off, so after a purchase the new button and the hidden label stay that way.
        if (PlayerPrefs.GetInt("Gun") == 1)
        {
            UseButtonGuns[0].SetActive(true);
            DiscriptionAndPrice[0].SetActive(false);
        }

        else if (PlayerPrefs.GetInt("Gun") == 2)
        {
            UseButtonGuns[0].SetActive(true);
            UseButtonGuns[1].SetActive(true);
            DiscriptionAndPrice[0].SetActive(false);
            DiscriptionAndPrice[1].SetActive(false);
        }

        else if (PlayerPrefs.GetInt("Gun") == 3)
        {
            UseButtonGuns[0].SetActive(true);
            UseButtonGuns[1].SetActive(true);
            UseButtonGuns[2].SetActive(true);
            DiscriptionAndPrice[0].SetActive(false);
            DiscriptionAndPrice[1].SetActive(false);
            DiscriptionAndPrice[2].SetActive(false);
        }

        else if (PlayerPrefs.GetInt("Gun") == 4)
        {
            UseButtonGuns[0].SetActive(true);
            UseButtonGuns[1].SetActive(true);
            UseButtonGuns[2].SetActive(true);
            UseButtonGuns[3].SetActive(true);
            DiscriptionAndPrice[0].SetActive(false);
            DiscriptionAndPrice[1].SetActive(false);
            DiscriptionAndPrice[2].SetActive(false);
            DiscriptionAndPrice[3].SetActive(false);
        }

        else if (PlayerPrefs.GetInt("Gun") == 5)
        {
            UseButtonGuns[0].SetActive(true);
            UseButtonGuns[1].SetActive(true);
            UseButtonGuns[2].SetActive(true);
            UseButtonGuns[3].SetActive(true);
            UseButtonGuns[4].SetActive(true);
            DiscriptionAndPrice[0].SetActive(false);
            DiscriptionAndPrice[1].SetActive(false);
            DiscriptionAndPrice[2].SetActive(false);
            DiscriptionAndPrice[3].SetActive(false);
            DiscriptionAndPrice[4].SetActive(false);
        }

        else if (PlayerPrefs.GetInt("Gun") == 6)
        {
            UseButtonGuns[0].SetActive(true);
            UseButtonGuns[1].SetActive(true);
            UseButtonGuns[2].SetActive(true);
            UseButtonGuns[3].SetActive(true);
            UseButtonGuns[4].SetActive(true);
            UseButtonGuns[5].SetActive(true);
            DiscriptionAndPrice[0].SetActive(false);
            DiscriptionAndPrice[1].SetActive(false);
            DiscriptionAndPrice[2].SetActive(false);
            DiscriptionAndPrice[3].SetActive(false);
            DiscriptionAndPrice[4].SetActive(false);
            DiscriptionAndPrice[5].SetActive(false);
        }


        else if (PlayerPrefs.GetInt("Gun") == 7)
        {
            // A "Gun" value of 7 reaches index 6, the last index used in both arrays.
            UseButtonGuns[0].SetActive(true);
            UseButtonGuns[1].SetActive(true);
            UseButtonGuns[2].SetActive(true);
            UseButtonGuns[3].SetActive(true);
            UseButtonGuns[4].SetActive(true);
            UseButtonGuns[5].SetActive(true);
            UseButtonGuns[6].SetActive(true);
            DiscriptionAndPrice[0].SetActive(false);
            DiscriptionAndPrice[1].SetActive(false);
            DiscriptionAndPrice[2].SetActive(false);
            DiscriptionAndPrice[3].SetActive(false);
            DiscriptionAndPrice[4].SetActive(false);
            DiscriptionAndPrice[5].SetActive(false);
            DiscriptionAndPrice[6].SetActive(false);
        }
    }
}
