using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in's state is process-wide, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts each test on an empty scene with no saved progress, and keeps what is printed.</summary>
public abstract class SceneTest
{
    protected readonly StringWriter printed = new StringWriter();

    protected SceneTest()
    {
        Application.LoadLevel("Test");
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1;
        AudioListener.volume = 1;
        Console.SetOut(printed);
    }

    protected static bool[] Active(params GameObject[] objects) => objects.Select(o => o.activeSelf).ToArray();

    protected static bool[] Only(int index, int count) => Enumerable.Range(0, count).Select(i => i == index).ToArray();

    protected static GameObject[] Panels(MainMenuController menu) =>
        new[] { menu.PlayMenu, menu.StroyMode, menu.Store, menu.Options, menu.Guide, menu.Credits };

    protected static T Add<T>(string name = "Object") where T : MonoBehaviour, new() => new GameObject(name).AddComponent<T>();
}
