/*
 * Drives the main menu and the small button scripts. Each test either builds the whole "Layout"
 * scene with Scenes.Layout or adds one script to a bare object with Add, then calls button
 * handlers directly and advances time with Engine.Run. Results are read from which objects are
 * active, from PlayerPrefs, from Application.loadedLevelName, and from the console text that
 * SceneTest captures in printed, where ad and link lines appear.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : SceneTest
{
    [Fact]
    public void MenuOpensWithBannerLoopAndTopBar()
    {
        // Both flags are set before the scene is built so that its start-up code sees them; the
        // test then expects QucikBtn reset to 0 and every hand-and-arrow hint off.
        PlayerPrefs.SetInt("Off_Hand", 1);
        PlayerPrefs.SetInt("QucikBtn", 1);
        var menu = Scenes.Layout();
        Engine.Run(0.1f);
        // Run(0.1f) is two 0.05 s frames, and by then only the first of the six top-bar buttons is
        // on; after one second in all, every one of them is on.
        Assert.Equal(Only(0, 6), Active(menu.TopBarButtons));
        Engine.Run(0.9f);
        Assert.All(menu.TopBarButtons, b => Assert.True(b.activeSelf));
        Assert.Equal(Only(0, 5), Active(menu.BannerView));
        Assert.All(menu.HandAndArrows, h => Assert.False(h.activeSelf));
        Assert.Equal(0, PlayerPrefs.GetInt("QucikBtn"));
        Assert.Equal(Only(0, 6), Active(Panels(menu)));
        // The banner checks fall at 6, 10 and 22 s after the build, expecting banner 1, then 2,
        // then 1 again out of five.
        Engine.Run(5);
        Assert.Equal(Only(1, 5), Active(menu.BannerView));
        Engine.Run(4);
        Assert.Equal(Only(2, 5), Active(menu.BannerView));
        Engine.Run(12);
        Assert.Equal(Only(1, 5), Active(menu.BannerView));
    }

    [Fact]
    public void EachPanelButtonShowsOnePanelWithAClickSound()
    {
        var menu = Scenes.Layout();
        Engine.Run(0.1f);
        var buttons = new Action[] { menu.PlayBtn, menu.StoryBtn, menu.StoreBtn, menu.OptionBtn, menu.GuideBtn, menu.CreditsBtn };
        for (int i = 0; i < buttons.Length; i++)
        {
            buttons[i]();
            Assert.Equal(Only(i, 6), Active(Panels(menu)));
            // printed keeps everything written so far, so this expects no ad line after the first
            // five buttons and one after the sixth, CreditsBtn.
            Assert.Equal(i == 5, printed.ToString().Contains("[ad]"));
        }
        Assert.NotNull(GameObject.Find("SoundClick(Clone)"));
        // Each click leaves a SoundClick copy; 2.1 s is 42 frames, and after that none may remain.
        Engine.Run(2.1f);
        Assert.Null(GameObject.Find("SoundClick(Clone)"));
    }

    [Fact]
    public void QuickPlayMarksQuickAndLoadsTwo()
    {
        var menu = Scenes.Layout();
        Engine.Run(0.1f);
        menu.Quick_Play();
        Assert.Equal(1, PlayerPrefs.GetInt("QucikBtn"));
        Assert.Equal("2", Application.loadedLevelName);
    }

    [Fact]
    public void EachLinkOpensItsOwnAddress()
    {
        var menu = Add<MainMenuController>();
        var back = menu.gameObject.AddComponent<BackAnim>();
        var links = menu.gameObject.AddComponent<share>();
        foreach (var press in new Action[] { menu.Fidget, menu.Thai, menu.Swim, menu.lion, menu.Contra,
            back.Terms, back.Privacy, back.FB, back.gMAIL, back.Web, back.YOUtube, links.onclcik })
            press();
        // Counting distinct lines means the twelve presses must open twelve different https
        // addresses, not just print twelve lines.
        var opened = printed.ToString().Split('\n').Where(l => l.StartsWith("[open] https://")).ToArray();
        Assert.Equal(12, opened.Distinct().Count());
    }

    [Fact]
    public void SoundToggleMutesThenRestores()
    {
        var back = Add<BackAnim>();
        back.SoundChnage();
        Assert.Equal(0, AudioListener.volume);
        back.SoundChnage();
        Assert.Equal(1, AudioListener.volume);
    }

    [Fact]
    public void MissionButtonKStoresK()
    {
        var buttons = Add<missions>();
        var presses = new Action[] { buttons.mission1, buttons.mission2, buttons.mission3, buttons.mission4, buttons.mission5,
            buttons.mission6, buttons.mission7, buttons.mission8, buttons.mission9, buttons.mission10 };
        for (int k = 1; k <= 10; k++)
        {
            presses[k - 1]();
            Assert.Equal(k, PlayerPrefs.GetInt("Mission"));
            // Every mission button loads the same scene, "seen1", so only the stored Mission
            // number tells them apart.
            Assert.Equal("seen1", Application.loadedLevelName);
        }
    }

    [Fact]
    public void PanelSwitchersShowTheNamedPanel()
    {
        var menu = Add<palen>();
        var panels = new[] { "banner", "selection", "guide", "share", "credit", "option", "store" }.Select(n => new GameObject(n)).ToArray();
        (menu.banner, menu.selection, menu.guide, menu.share, menu.credit, menu.option, menu.store) =
            (panels[0], panels[1], panels[2], panels[3], panels[4], panels[5], panels[6]);
        var presses = new Action[] { menu.On_play, menu.On_store, menu.on_Guide, menu.on_Share, menu.on_credit, menu.on_option, menu.on_store };
        for (int i = 0; i < presses.Length; i++)
        {
            presses[i]();
            // Press i must leave only panel i on, so On_store is expected to show the selection
            // panel and on_store the store panel.
            Assert.Equal(Only(i, 7), Active(panels));
        }

        var story = Add<storys>();
        (story.banner, story.selection) = (panels[0], panels[1]);
        story.onclick();
        Assert.Equal(new[] { false, true }, Active(panels[0], panels[1]));
        story.onback();
        Assert.Equal(new[] { true, false }, Active(panels[0], panels[1]));

        var credits = Add<credit>();
        var guides = Add<guide>();
        var options = Add<option>();
        (credits.creditpanel, guides.guidepanel, options.optionpanel) = (panels[2], panels[3], panels[4]);
        credits.onclick(); guides.onclick(); options.onclick();
        // After one frame the option panel is expected to be off even though its onclick was
        // pressed, while the credit and guide panels stay on; a second options.onclick then turns
        // it on.
        Engine.Run(0.05f);
        Assert.Equal(new[] { true, true, false }, Active(panels[2], panels[3], panels[4]));
        credits.onback(); guides.onback(); options.onclick();
        Assert.Equal(new[] { false, false, true }, Active(panels[2], panels[3], panels[4]));
        options.onback();
        Assert.False(panels[4].activeSelf);
    }

    [Fact]
    public void SceneSwitchesLoadTheirScenes()
    {
        var switcher = Add<SwitchSceen>();
        var back = switcher.gameObject.AddComponent<changescene>();
        foreach (var (press, level) in new (Action, string)[] { (switcher.WinterSceen, "2"), (switcher.AutumnSceen, "1"),
            (switcher.SummerSceen, "3"), (switcher.ForestSceen, "4"), (back.onclick, "MainScreen") })
        {
            press();
            Assert.Equal(level, Application.loadedLevelName);
        }
    }
}
