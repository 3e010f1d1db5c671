// The start: does the engine's part for the main flow. It builds each scene that a script loads,
// runs frames through the engine stand-in, presses buttons by calling their handlers, walks the
// player into pickups, and prints what a player sees after each step.
using System;
using System.Linq;
using UnityEngine;

Application.LoadLevel("Layout");
var root = Scenes.Build("Layout");
Engine.Run(1);
Show("The menu opens");

Press(() => Menu().StoreBtn());
Engine.Run(0.1f);
Press(() => Shop().BuyOne());
Show("Store: buy gun 1 with no money");
Press(() => Shop().CancelInsuffientPopup());

Press(() => Menu().StoryBtn());
Press(() => Selection().MissionTwo());
Show("Story: mission two");
Engine.Run(2);

Press(() => Selection().MissionOne());
Engine.Run(0.1f);
Show("Mission one starts");
Scenes.Touch("Star-Cube");
Scenes.Touch("Star-Cube-Girl");
Show("Mission one: Star-Cube, Star-Cube-Girl");

Press(() => Success().menu());
Engine.Run(1);
Press(() => Menu().StoryBtn());
Show("Story: mission one done");
Press(() => Selection().MissionTwo());
Engine.Run(0.1f);
Show("Mission two starts");
Scenes.Touch("Bomb_In_Ground");
Scenes.Touch("Buliding");
Show("Mission two: Bomb_In_Ground, Buliding");
Engine.Run(4);
Show("Mission two: 4 s later");

Press(() => Success().menu());
Engine.Run(1);
Press(() => Menu().StoreBtn());
Engine.Run(0.1f);
Press(() => Shop().BuyOne());
Show("Store: buy gun 1 with 1000");
Press(() => Shop().PurchaseOneYes());
Engine.Run(0.1f);
Show("Store: gun 1 bought");
Press(() => Shop().UseOneGun());
Show("Store: gun 1 used");

MainMenuController Menu() => root.GetComponent<MainMenuController>();
store Shop() => Menu().Store.GetComponent<store>();
MissionSelectionPanel Selection() => Menu().StroyMode.GetComponent<MissionSelectionPanel>();
MissionSuccess Success() => GameObject.Find("MissionSuccessPanel").GetComponent<MissionSuccess>();

void Press(Action button)
{
    button();
    if (!root.activeSelf) root = Scenes.Build(Application.loadedLevelName);
}

void Show(string step)
{
    Console.WriteLine($"== {step} (scene \"{Application.loadedLevelName}\")");
    Console.WriteLine("   shown: " + string.Join(", ", Scenes.Watched.Where(g => g.activeSelf).Select(g => g.name)));
    Console.WriteLine("   " + string.Join(", ", new[] { "Money", "DoneMission", "Mission", "Gun", "UseGun" }.Select(k => $"{k} {PlayerPrefs.GetInt(k)}")));
}
