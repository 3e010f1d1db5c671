/*
 * Drives the store screen through its button handlers and checks the PlayerPrefs keys Money, Gun
 * and UseGun and which objects are active. Each test seeds PlayerPrefs, builds the menu scene,
 * opens the store with Open, then calls handlers directly, running the engine wherever a check
 * depends on elapsed time.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class StoreTests : SceneTest
{
    /// <summary>
    /// Runs the engine before and after pressing the store button, so the scene and the store have
    /// both run frames before the component is returned.
    /// </summary>
    static store Open(MainMenuController menu)
    {
        Engine.Run(0.1f);
        menu.StoreBtn();
        Engine.Run(0.1f);
        return menu.Store.GetComponent<store>();
    }

    [Fact]
    public void EachGunIsBoughtForItsPriceAndUsed()
    {
        // The seven prices 500 + 1000 + ... + 3500 add up to 14000, so exactly 1 should remain.
        PlayerPrefs.SetInt("Money", 14001);
        var menu = Scenes.Layout();
        var shop = Open(menu);
        Assert.Equal("14001", shop.Money.text);
        GameObject.Find("Parjd").transform.position = new Vector3(1, 2, 3);
        var buys = new Action[] { shop.BuyOne, shop.BuyTwo, shop.BuyThree, shop.BuyFour, shop.BuyFive, shop.BuySix, shop.BuySeven };
        var cancels = new Action[] { shop.CancelPurchaseOneNo, shop.CancelPurchaseTwoNo, shop.CancelPurchaseThreeNo, shop.CancelPurchaseFourNo,
            shop.CancelPurchaseFiveNo, shop.CancelPurchaseSixNo, shop.CancelPurchaseSevenNo };
        var purchases = new Action[] { shop.PurchaseOneYes, shop.PurchaseTwoYes, shop.PurchaseThreeYes, shop.PurchaseFourYes,
            shop.PurchaseFiveYes, shop.PurchaseSixYes, shop.PurchaseSevenYes };
        var dialogs = new[] { shop.AreYouSureOne, shop.AreYouSureTwo, shop.AreYouSureThree, shop.AreYouSureFour,
            shop.AreYouSureFive, shop.AreYouSureSix, shop.AreYouSureSeven };
        // Gun k+1 costs 500 * (k+1); for example, k = 2 costs 1500, and Gun must then be 3.
        for (int k = 0; k < 7; k++)
        {
            buys[k]();
            Assert.True(dialogs[k].activeSelf);
            cancels[k]();
            Assert.False(dialogs[k].activeSelf);
            buys[k]();
            int money = PlayerPrefs.GetInt("Money");
            purchases[k]();
            Assert.False(dialogs[k].activeSelf);
            Assert.Equal(money - 500 * (k + 1), PlayerPrefs.GetInt("Money"));
            Assert.Equal(k + 1, PlayerPrefs.GetInt("Gun"));
        }
        // Each confirmed purchase is expected to print one line starting with [ad].
        Assert.Equal(7, printed.ToString().Split('\n').Count(l => l.StartsWith("[ad]")));
        // The purchase particle must appear where Parjd was placed above.
        Assert.Equal(new Vector3(1, 2, 3), GameObject.Find("ParticleBuy(Clone)").transform.position);
        Engine.Run(0.1f);
        Assert.Equal("1", shop.Money.text);
        Assert.All(shop.UseButtonGuns, b => Assert.True(b.activeSelf));
        Assert.All(shop.DiscriptionAndPrice, p => Assert.False(p.activeSelf));

        // The handler at index k must set UseGun to k, so BuyUseFirst selects 0.
        var uses = new Action[] { shop.BuyUseFirst, shop.UseOneGun, shop.UseTwoGun, shop.UseThreeGun, shop.UseFourGun,
            shop.UseFiveGun, shop.UseSixGun, shop.UseSevenGun };
        for (int k = 0; k < uses.Length; k++)
        {
            menu.StoreBtn();
            uses[k]();
            Assert.Equal(k, PlayerPrefs.GetInt("UseGun"));
            Assert.Equal(Only(1, 6), Active(Panels(menu)));
        }
    }

    [Fact]
    public void StoreStartShowsOwnedGuns()
    {
        PlayerPrefs.SetInt("Gun", 2);
        var shop = Open(Scenes.Layout());
        Assert.Equal(new[] { true, true, false }, Active(shop.UseButtonGuns.Take(3).ToArray()));
        Assert.Equal(new[] { false, false, true }, Active(shop.DiscriptionAndPrice.Take(3).ToArray()));
    }

    [Fact]
    public void BuyingNeedsMoreThanThePrice()
    {
        PlayerPrefs.SetInt("Money", 500);
        var shop = Open(Scenes.Layout());
        shop.BuyOne();
        // A balance equal to the price is refused; one more coin opens the confirm dialog.
        Assert.Equal(new[] { false, true }, Active(shop.AreYouSureOne, shop.InsufficientBalancePopup));
        shop.CancelInsuffientPopup();
        Assert.False(shop.InsufficientBalancePopup.activeSelf);
        PlayerPrefs.SetInt("Money", 501);
        shop.BuyOne();
        Assert.Equal(new[] { true, false }, Active(shop.AreYouSureOne, shop.InsufficientBalancePopup));
    }

    [Fact]
    public void GunsOneAndTwoAreBoughtOnlyInOrder()
    {
        PlayerPrefs.SetInt("Money", 5000);
        var shop = Open(Scenes.Layout());
        // Buying gun two before gun one shows the sequence panel and leaves Money and Gun
        // unchanged; the panel closes within 2.1 s.
        shop.PurchaseTwoYes();
        Assert.True(shop.SequencePanel.activeSelf);
        Assert.Equal(new[] { 5000, 0 }, new[] { PlayerPrefs.GetInt("Money"), PlayerPrefs.GetInt("Gun") });
        Engine.Run(2.1f);
        Assert.False(shop.SequencePanel.activeSelf);

        shop.PurchaseOneYes();
        // Buying gun one a second time is refused the same way, so 500 is charged once.
        shop.PurchaseOneYes();
        Assert.True(shop.SequencePanel.activeSelf);
        Assert.Equal(new[] { 4500, 1 }, new[] { PlayerPrefs.GetInt("Money"), PlayerPrefs.GetInt("Gun") });
    }
}
