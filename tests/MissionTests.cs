/*
 * Checks the mission flow: the selection panel in "Layout", the mission scene built by
 * Scenes.Mission, the success and pause panels, and the gaming level script. Progress lives in
 * PlayerPrefs, so each test sets Mission, DoneMission, Money or star keys before the scene is
 * built and its scripts start, then reads them back. Pickups are reached through Scenes.Touch,
 * which sends OnTriggerEnter from the player. Timed steps are checked with Engine.Run just short
 * of and just past the expected delay.
 */
using UnityEngine;
using Xunit;

public class MissionTests : SceneTest
{
    /// <summary>
    /// Mission must be stored before the build and the single 0.05 s frame, because that frame is
    /// when the scene's scripts run Start and read it.
    /// </summary>
    static Star_Cube Play(int mission)
    {
        PlayerPrefs.SetInt("Mission", mission);
        var manager = Scenes.Mission();
        Engine.Run(0.05f);
        return manager.Player.GetComponent<Star_Cube>();
    }

    [Fact]
    public void MissionSelectLightsStarsAndGatesLockedMissions()
    {
        // With DoneMission 2 the test expects missions up to three to be open and mission four to
        // be refused; MissionOneThreeStars 2 lights two of mission one's three stars.
        PlayerPrefs.SetInt("DoneMission", 2);
        PlayerPrefs.SetInt("MissionOneThreeStars", 2);
        var menu = Scenes.Layout();
        menu.StoryBtn();
        var selection = menu.StroyMode.GetComponent<MissionSelectionPanel>();
        Assert.Equal(new[] { true, true, false }, Active(selection.MissionOneStars));
        Assert.Equal(new[] { true, true, true }, Active(selection.MissionTwoStars));
        Assert.Equal(new[] { false, false, false }, Active(selection.MissionThreeStars));

        selection.MissionFour();
        Assert.True(selection.ClearPreviousMission.activeSelf);
        // A refused mission leaves Mission at its cleared value of 0 and loads nothing, and the
        // popup is expected to be gone within 2.1 s.
        Assert.Equal(0, PlayerPrefs.GetInt("Mission"));
        Engine.Run(2.1f);
        Assert.False(selection.ClearPreviousMission.activeSelf);

        selection.MissionThree();
        Assert.Equal(3, PlayerPrefs.GetInt("Mission"));
        Assert.Equal("1", Application.loadedLevelName);
    }

    [Fact]
    public void MissionStartPlacesThePlayerAndTurnsOnTheMission()
    {
        PauseMenuScript.GameIsPaused = true;
        PlayerPrefs.SetInt("ZombieCount", 5);
        PlayerPrefs.SetInt("Mission", 3);
        PlayerPrefs.SetInt("MissionThreeThreeStars", 1);
        var manager = Scenes.Mission();
        Engine.Run(0.05f);
        Assert.False(PauseMenuScript.GameIsPaused);
        Assert.Equal(0, PlayerPrefs.GetInt("ZombieCount"));
        Assert.Equal(1, PlayerPrefs.GetInt("Off_Hand"));
        // Mission 3 maps to index 2: the player moves to PlayerPosition[2], only Missions[2] turns
        // on, and that mission's star key is cleared.
        Assert.Equal(manager.PlayerPosition[2].transform.position, manager.Player.transform.position);
        Assert.Equal(Only(2, 10), Active(manager.Missions));
        Assert.Equal(0, PlayerPrefs.GetInt("MissionThreeThreeStars"));
    }

    [Fact]
    public void MissionStartInQuickPlayPlacesNothing()
    {
        PlayerPrefs.SetInt("QucikBtn", 1);
        PlayerPrefs.SetInt("Mission", 3);
        PlayerPrefs.SetInt("MissionThreeThreeStars", 1);
        var manager = Scenes.Mission();
        Engine.Run(0.05f);
        // With QucikBtn set, the player stays at the origin, no mission object turns on and the
        // star key keeps its value, yet Off_Hand is still set to 1.
        Assert.Equal(new Vector3(0, 0, 0), manager.Player.transform.position);
        Assert.Equal(Only(-1, 10), Active(manager.Missions));
        Assert.Equal(1, PlayerPrefs.GetInt("MissionThreeThreeStars"));
        Assert.Equal(1, PlayerPrefs.GetInt("Off_Hand"));
    }

    [Fact]
    public void MissionOneStarsAndGirl()
    {
        var cube = Play(1);
        Scenes.Touch("Star-Cube");
        // Find sees only active objects, so null here means the pickup was turned off or removed.
        Assert.Null(GameObject.Find("Star-Cube"));
        Assert.NotNull(GameObject.Find("Particale_Star(Clone)"));
        Scenes.Touch("Star-Cube-Girl");
        Assert.Null(GameObject.Find("Star-Cube-Girl"));
        Assert.Equal(new[] { false, true, true }, Active(cube.Mission_one_A_Popup, cube.Mission_one_B_Popup, cube.MissionSuccessPanel));
    }

    [Fact]
    public void MissionTwoBombThenBuildingThenCutScene()
    {
        var cube = Play(2);
        Scenes.Touch("Bomb_In_Ground");
        Assert.Equal(new[] { false, true, true }, Active(cube.C4_Bomb_In_Ground, cube.C4_Bomb_In_Hand, cube.Mission_two_B_Popup));
        Scenes.Touch("Buliding");
        Assert.Equal(new[] { false, true, true }, Active(cube.C4_Bomb_In_Hand, cube.C4_Bomb_In_Building, cube.Mission2_CutSceneoBJ));
        // The cut scene hands over to the success panel between 3.9 and 4.1 s after the building
        // is touched, that is, after frame 78 and by frame 82.
        Engine.Run(3.9f);
        Assert.False(cube.MissionSuccessPanel.activeSelf);
        Engine.Run(0.2f);
        Assert.True(cube.MissionSuccessPanel.activeSelf);
    }

    [Fact]
    public void MissionThreeMapsInOrderThenInvenHidden()
    {
        var cube = Play(3);
        foreach (var map in new[] { "1_Map", "2_Map", "3_Map", "4_Map" })
            Scenes.Touch(map);
        // Scenes.Touch finds only active pickups, and 2_Map to 4_Map start inactive, so the loop
        // gets through only if each touched map turns the next one on.
        Assert.Equal(new[] { false, false, false, false }, Active(cube.Maps));
        Assert.True(cube.Mission_three_C_Popup.activeSelf);
        Engine.Run(3.9f);
        Assert.False(cube.MissionSuccessPanel.activeSelf);
        Engine.Run(0.2f);
        Assert.True(cube.MissionSuccessPanel.activeSelf);
        Assert.False(cube.Mission_three_C_Popup.activeSelf);
        // FindWithTag ignores inactive objects, so null means the Inven object was hidden or
        // removed.
        Assert.Null(GameObject.FindWithTag("Inven"));
    }

    [Fact]
    public void MissionFourKeyDoorPoint()
    {
        var cube = Play(4);
        Scenes.Touch("KeyMissionFour");
        Assert.Equal(new[] { false, true }, Active(cube.keycube, cube.door));
        Scenes.Touch("DoorMissionFour");
        Assert.True(cube.DoorAnim.enabled);
        Assert.Equal(new[] { false, true, true }, Active(cube.door, cube.MissionFourPointCube, cube.Mission_Four_C_Popup));
        Scenes.Touch("PointMissionFour");
        // The point pickup leads to success about one second later: the panel is off after 0.9 s
        // and on by 1.1 s.
        Engine.Run(0.9f);
        Assert.False(cube.MissionSuccessPanel.activeSelf);
        Engine.Run(0.2f);
        Assert.True(cube.MissionSuccessPanel.activeSelf);
    }

    [Fact]
    public void MissionSuccessPaysAndOpensTheNextMission()
    {
        PlayerPrefs.SetInt("Mission", 4);
        PlayerPrefs.SetInt("Money", 100);
        // The level is named "1" before the panel turns on; as the next test shows, the panel pays
        // nothing outside that scene.
        Application.LoadLevel("1");
        var success = Scenes.Mission().Player.GetComponent<Star_Cube>().MissionSuccessPanel;
        success.SetActive(true);
        // Money 100 plus 500 gives 600, DoneMission takes the finished mission 4, and Mission
        // moves on to 5.
        Assert.Equal(600, PlayerPrefs.GetInt("Money"));
        Assert.Equal(4, PlayerPrefs.GetInt("DoneMission"));
        Assert.Equal(5, PlayerPrefs.GetInt("Mission"));

        var buttons = success.GetComponent<MissionSuccess>();
        buttons.Next();
        Assert.Equal("1", Application.loadedLevelName);
        buttons.RetryQuick();
        Assert.Equal("2", Application.loadedLevelName);
        buttons.menu();
        Assert.Equal("Layout", Application.loadedLevelName);
    }

    [Fact]
    public void MissionSuccessKeepsTenAndPaysNothingOutsideTheMissionScene()
    {
        PlayerPrefs.SetInt("Mission", 10);
        Application.LoadLevel("1");
        var success = Scenes.Make("Success", false);
        success.AddComponent<MissionSuccess>();
        success.SetActive(true);
        // At Mission 10 the count stops: DoneMission becomes 10 and Mission stays 10 rather than
        // going to 11.
        Assert.Equal(10, PlayerPrefs.GetInt("DoneMission"));
        Assert.Equal(10, PlayerPrefs.GetInt("Mission"));

        Application.LoadLevel("2");
        PlayerPrefs.SetInt("Mission", 3);
        success = Scenes.Make("Success", false);
        success.AddComponent<MissionSuccess>();
        success.SetActive(true);
        // The 500 comes wholly from the first success, in scene "1"; the second, in scene "2",
        // adds nothing and leaves DoneMission and Mission as they were.
        Assert.Equal(500, PlayerPrefs.GetInt("Money"));
        Assert.Equal(10, PlayerPrefs.GetInt("DoneMission"));
        Assert.Equal(3, PlayerPrefs.GetInt("Mission"));
    }

    [Fact]
    public void PauseMenuFollowsTheMenuAndLoadsScenes()
    {
        var pause = Scenes.Make("Pause", false).AddComponent<PauseMenuScript>();
        pause.gameObject.SetActive(true);
        Assert.True(PauseMenuScript.GameIsPaused);
        pause.gameObject.SetActive(false);
        Assert.False(PauseMenuScript.GameIsPaused);
        pause.Retry();
        Assert.Equal("1", Application.loadedLevelName);
        pause.RetryQuick();
        Assert.Equal("2", Application.loadedLevelName);
        pause.menu();
        Assert.Equal("Layout", Application.loadedLevelName);
    }

    [Fact]
    public void QuickPlaySucceedsOnlyOnceNoEnemyIsLeft()
    {
        // timeScale starts at 0 so that the expected reset to 1 can be seen.
        Time.timeScale = 0;
        var level = Add<gaming>();
        level.player = new GameObject("Player");
        level.PlayerPosition = new[] { new GameObject("Spawn") };
        level.PlayerPosition[0].transform.position = new Vector3(5, 0, 5);
        level.successpanel = Scenes.Make("Success", false);
        var enemy = new GameObject("Zombie") { tag = "enemy" };
        Engine.Run(0.5f);
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(new Vector3(5, 0, 5), level.player.transform.position);
        // While an active object tagged enemy remains, the success panel stays off; Destroy
        // removes that object from the scene at once, so one more frame is enough.
        Assert.False(level.successpanel.activeSelf);
        Object.Destroy(enemy);
        Engine.Run(0.05f);
        Assert.True(level.successpanel.activeSelf);
    }
}
