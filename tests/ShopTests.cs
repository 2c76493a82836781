/*
 * Exercises the ring shop, the background shop, the shop tabs, in-level bonuses and the
 * interstitial ad rhythm. Coins live in Main.Torus, and purchases set Buy on a row. Selections are
 * checked in Main and in the Active or Selected columns. A restart then shows that a selection
 * reaches the level that loads next. Some steps delete the Main row or add an extra background row
 * to check that choices are still saved.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;
using static Play;

public class ShopTests
{
    [Fact]
    public void RingShopBuysAfterYesAndTheSelectedRingIsThrown()
    {
        using var play = new Play();
        play.Do("MainMenu.SelectTorus");
        Assert.Equal("SelectTorus", Engine.Scene);
        // Ring 2 is not yet bought, so clicking it asks yes or no first, and No leaves the 50
        // coins alone.
        play.Do("SelectTorus.right", "SelectTorus.onClickButton");
        Assert.Contains("+ Canvas/YesNo", play.Said);
        play.Do("SelectTorus.No");
        Assert.Equal(50, play.Get("select Torus from Main"));
        play.Do("SelectTorus.onClickButton", "SelectTorus.Yes");
        // Yes spends 20 of the 50 coins and marks ring 2 as bought.
        Assert.Equal((30, 1), (play.Get("select Torus from Main"), play.Get("select Buy from Torus where Id = @p0", 2)));
        Assert.Contains("Button2/Label: Select", play.Said);
        play.Do("SelectTorus.right", "SelectTorus.onClickButton");
        Assert.DoesNotContain("YesNo", play.Said);
        play.Do("SelectTorus.left", "SelectTorus.onClickButton");
        // Back on ring 2, clicking selects it and stores 2 in Main.
        Assert.Contains("Button2/Label: Selected", play.Said);
        Assert.Equal(2, play.Get("select TorusSelected from Main"));
        play.Restart();
        play.Do("Play.PlayClickFunction", "Level1.ClickLevel");
        // The ring waiting in the level is the selected one.
        Assert.Equal("Torus2", GameObject.FindWithTag("Torus").name);
        play.Get("delete from Main");
        // With the Main row deleted, this sequence is expected to leave ring 1 as the selected
        // row.
        play.Do("Main Camera.GetMenu", "MainMenu.SelectTorus", "SelectTorus.Yes", "SelectTorus.onClickButton");
        Assert.Equal(1, play.Get("select Id from Torus where Selected = @p0", 1));
    }

    [Fact]
    public void BackgroundShopOffersCoinsWhenShortThenBuysAndSelects()
    {
        using var play = new Play();
        play.Do("MainMenu.ShowBuyPanel", "Envirement.right", "Envirement.onClickButton", "Envirement.BuyEnvirement");
        Assert.Contains("+ Envirement/BuyWindow", play.Said);
        // Short of coins, the buy window offers coins, and the shop switches to tab 2.
        play.Do("Envirement.onClickBuyEnvirementDollar");
        Assert.Contains("+ Buy/coinGroup", play.Said);
        Assert.Equal(2, Find("Buy").GetComponent<BuyCoin>().SelectedMenu);
        play.Get("update Main set Torus = @p0", 150);
        play.Restart();
        play.Do("MainMenu.ShowBuyPanel", "Envirement.right", "Envirement.onClickButton", "Envirement.BuyEnvirement");
        // With 150 coins the background costs 100 and leaves 50.
        Assert.Contains("CoinsShadow/Coins: 50", play.Said);
        Assert.Equal(1, play.Get("select Buy from Envirement where Id = @p0", 2));
        play.Do("Envirement.selectEnvir");
        Assert.Equal(2, Settings.fon);
        Assert.Equal(2, play.Get("select Id from Envirement where Active = @p0", 1));
        play.Restart();
        play.Do("Play.PlayClickFunction", "Level1.ClickLevel");
        // The level scene that loads carries the active background's id.
        Assert.Equal("Level1-2", Engine.Scene);
        // A row beyond the shop's pages, then a Main table with no row: the shop still saves the choice.
        play.Get("insert into Envirement values (@p0, @p1, @p2, @p2)", 3, "Dusk", 0);
        play.Restart();
        play.Do("MainMenu.ShowBuyPanel", "Envirement.selectEnvir");
        // Selecting on the opening page activates row 1.
        Assert.Equal(1, play.Get("select Id from Envirement where Active = @p0", 1));
        play.Get("delete from Main");
        play.Do("Envirement.right", "Envirement.BuyEnvirement", "Envirement.selectEnvir");
        Assert.Equal(2, play.Get("select Id from Envirement where Active = @p0", 1));
    }

    [Fact]
    public void ShopTabsShowTheirGroupAndAreRecorded()
    {
        using var play = new Play();
        play.Do("MainMenu.ShowBuyPanel", "Buy.selectPritsel");
        // The tabs are numbered: sky is 1, coins 2 and bonus 3.
        Assert.Equal(3, Find("Buy").GetComponent<BuyCoin>().SelectedMenu);
        Assert.Contains("+ Buy/pritselGroup", play.Said);
        Assert.Contains("- Buy/Envirement", play.Said);
        play.Do("Buy.selectSky");
        Assert.Equal(1, Find("Buy").GetComponent<BuyCoin>().SelectedMenu);
        Assert.Contains("+ Buy/Envirement", play.Said);
    }

    [Fact]
    public void BonusesAreCreditedAndSaved()
    {
        using var play = new Play();
        play.Do("Play.PlayClickFunction", "Level1.ClickLevel", "Main Camera.NewPritsel", "drag 0 100", "touch Pritcel");
        Assert.Equal(1, play.Get("select Pritsel from Main"));
        Assert.Contains("Canvas/PritselText: 1", play.Said);
        // The marker now hangs under an object tagged Finish.
        Assert.Equal("Finish", GameObject.Find("Marker").transform.parent.tag);
        // Firing the trigger between Point and Marker again by hand credits nothing more.
        Engine.Trigger(Find("Point"), Find("Marker"), true);
        Assert.Equal(1, play.Get("select Pritsel from Main"));
        play.Do("Main Camera.NewtTorusCoin", "touch TorusCoin");
        Assert.Equal(51, play.Get("select Torus from Main"));
        Assert.Contains("Canvas/Coins: 51", play.Said);
        play.Do("Main Camera.BuyTorusFromCoin");
        // BuyTorusFromCoin spends one coin and brings the big rings to 10.
        Assert.Equal((10, 50), (Game.PopitkiBig, play.Get("select Torus from Main")));
        Assert.Contains("Canvas/Coins: 50", play.Said);
    }

    [Fact]
    public void InterstitialIsAskedForEverySecondGameAndShownOnceLoaded()
    {
        using var play = new Play();
        var ads = Settings.GetComponent<AdMob>();
        // The first call does not ask for an ad; the second does. The stub's LoadAd counts as
        // finished at once, so Loaded is already true.
        Settings.getFullBaner();
        Assert.False(ads.show);
        Settings.getFullBaner();
        Assert.True(ads.show && ads.Loaded);
        var console = new StringWriter();
        // Debug.Log writes to Console, so the console is captured to catch the stub's line from
        // Show.
        Console.SetOut(console);
        play.Do("frames 1");
        // Standard output is restored, so later output does not go to the discarded writer.
        Console.SetOut(new StreamWriter(Console.OpenStandardOutput()) { AutoFlush = true });
        Assert.Contains("ad: interstitial shown", console.ToString());
        Assert.False(ads.show);
    }
}
