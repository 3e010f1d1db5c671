using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the scenes that the scripts load, as the engine's scene files would: "Layout", the menu,
/// and "1", the mission scene. Each object is made before its scripts go on, and each field is set
/// before the object is turned on, as a saved scene has them.
/// </summary>
public static class Scenes
{
    /// <summary>The panels and popups of the scene built last, printed by the example.</summary>
    public static GameObject[] Watched = new GameObject[0];

    /// <summary>Builds "Layout", else the mission scene "1", and returns the object that holds its main script.</summary>
    public static GameObject Build(string level)
    {
        return level == "Layout" ? Layout().gameObject : Mission().gameObject;
    }

    public static GameObject Make(string name, bool active = true)
    {
        var gameObject = new GameObject(name);
        gameObject.SetActive(active);
        return gameObject;
    }

    static GameObject[] Many(string name, int count, bool active)
    {
        return Enumerable.Range(0, count).Select(i => Make(name + i, active)).ToArray();
    }

    /// <summary>Links each unset GameObject field to an inactive object named after it, and each
    /// unset array to that many, as the inspector links them.</summary>
    static T Wire<T>(T script, int arrays = 0) where T : Component
    {
        foreach (var field in typeof(T).GetFields().Where(f => f.GetValue(script) == null))
            if (field.FieldType == typeof(GameObject)) field.SetValue(script, Make(field.Name, false));
            else if (field.FieldType == typeof(GameObject[])) field.SetValue(script, Many(field.Name, arrays, false));
        return script;
    }

    static GameObject Pickup(string name, bool active)
    {
        var pickup = Make(name, active);
        pickup.AddComponent<Collider>();
        return pickup;
    }

    /// <summary>The player walks into the active pickup of that name.</summary>
    public static void Touch(string pickup)
    {
        GameObject.Find("Player").SendMessage("OnTriggerEnter", GameObject.Find(pickup).GetComponent<Collider>());
    }

    public static MainMenuController Layout()
    {
        var selection = Wire(Make("StroyMode", false).AddComponent<MissionSelectionPanel>(), 3);
        var shop = Make("Store", false).AddComponent<store>();
        shop.MissionPanel = selection.gameObject;
        shop.DiscriptionAndPrice = Many("DiscriptionAndPrice", 7, true);
        shop.Money = Make("Money").AddComponent<Text>();
        Wire(shop, 7);
        Make("Parjd");

        var menu = Make("MainMenu").AddComponent<MainMenuController>();
        menu.StroyMode = selection.gameObject;
        menu.Store = shop.gameObject;
        menu.HandAndArrows = Many("HandAndArrows", 4, true);
        menu.SoundClick = Make("SoundClick", false);
        menu.SoundClick.AddComponent<DestroySOund>();
        Wire(menu, 6);
        menu.BannerView = Many("BannerView", 5, false);
        Watched = new[] { menu.PlayMenu, menu.StroyMode, menu.Store, menu.Options, menu.Guide, menu.Credits }
            .Concat(menu.BannerView).Concat(menu.TopBarButtons).Concat(selection.MissionOneStars)
            .Concat(new[] { selection.ClearPreviousMission, shop.InsufficientBalancePopup, shop.AreYouSureOne, shop.SequencePanel, shop.UseButtonGuns[0] })
            .ToArray();
        return menu;
    }

    public static MissionManger Mission()
    {
        var success = Make("MissionSuccessPanel", false);
        success.AddComponent<MissionSuccess>();
        Make("Inven").tag = "Inven";

        var player = Make("Player");
        player.tag = "Player";
        player.AddComponent<Collider>();
        var cube = player.AddComponent<Star_Cube>();
        cube.MissionSuccessPanel = cube.Mission_One_END_heli_Success = success;
        Pickup("Star-Cube", true);
        Pickup("Star-Cube-Girl", true);
        cube.C4_Bomb_In_Ground = Pickup("Bomb_In_Ground", true);
        cube.Buliding_Point = Pickup("Buliding", false);
        cube.Maps = new[] { Pickup("1_Map", true), Pickup("2_Map", false), Pickup("3_Map", false), Pickup("4_Map", false) };
        cube.keycube = Pickup("KeyMissionFour", true);
        cube.door = Pickup("DoorMissionFour", false);
        cube.DoorAnim = cube.door.AddComponent<Animator>();
        cube.DoorAnim.enabled = false;
        cube.MissionFourPointCube = Pickup("PointMissionFour", false);
        cube.PositionParticle = Make("PositionParticle");
        Wire(cube);

        var manager = Make("MissionManger").AddComponent<MissionManger>();
        manager.Player = player;
        manager.Missions = Many("Missions", 10, false);
        manager.PlayerPosition = Many("PlayerPosition", 10, true);
        for (int i = 0; i < 10; i++) manager.PlayerPosition[i].transform.position = new Vector3(10 * (i + 1), 0, 0);
        Watched = manager.Missions.Concat(new[] { cube.Mission2_CutSceneoBJ, success }).ToArray();
        return manager;
    }
}
