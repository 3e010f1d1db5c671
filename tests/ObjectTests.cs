/*
 * Checks small scripts that each sit on one bare object: spinners that advance their angles every
 * Update, objects that remove themselves after a delay or a player touch, a HUD hider, an energy
 * spawner and the zombie starter.
 */
using UnityEngine;
using Xunit;

public class ObjectTests : SceneTest
{
    [Fact]
    public void SpinnersTurnSpeedDegreesASecond()
    {
        var heli = Add<Roate_hELI>();
        var axid = Add<RotateAxid>();
        var axis = Add<RotateAxisObj>();
        heli.Speed = axid.Speed = axis.Speed = 90;
        Engine.Run(1);
        // One second is twenty 0.05 s frames at Speed 90, so each spinner reaches 90 degrees:
        // negative z for Roate_hELI, positive z for RotateAxid, and y only for RotateAxisObj.
        Assert.Equal(-90, heli.transform.localEulerAngles.z, 3);
        Assert.Equal(90, axid.transform.localEulerAngles.z, 3);
        Assert.Equal(new[] { 90f, 0f }, new[] { axis.transform.localEulerAngles.y, axis.transform.localEulerAngles.z });
    }

    [Fact]
    public void SoundAndPickupRemoveThemselves()
    {
        var sound = Add<DestroySOund>("Sound");
        Engine.Run(1.9f);
        Assert.NotNull(GameObject.Find("Sound"));
        Engine.Run(0.2f);
        Assert.Null(GameObject.Find("Sound"));

        var pickup = Add<DestroyThisObj>("Pickup");
        // A collider from an untagged object leaves the pickup in place; only one from an object
        // tagged Player removes it.
        pickup.gameObject.SendMessage("OnTriggerEnter", new GameObject("Zombie").AddComponent<Collider>());
        Assert.NotNull(GameObject.Find("Pickup"));
        pickup.gameObject.SendMessage("OnTriggerEnter", new GameObject("Hero") { tag = "Player" }.AddComponent<Collider>());
        Assert.Null(GameObject.Find("Pickup"));
    }

    [Fact]
    public void HudHideTurnsOffActiveInvObjects()
    {
        var shown = new[] { new GameObject("Ammo") { tag = "inv" }, new GameObject("Map") { tag = "inv" } };
        var other = new GameObject("Sky");
        Add<Off_HudSYSTEM>();
        Assert.Equal(new[] { false, false, true }, Active(shown[0], shown[1], other));
    }

    [Fact]
    public void EnergySpawnsACopyOfCubeHere()
    {
        var spawner = Add<power>();
        spawner.transform.position = new Vector3(1, 2, 3);
        spawner.cube = Scenes.Make("cube", false);
        spawner.energy();
        // The copy is found even though cube is inactive, because Instantiate here makes its
        // copies active.
        Assert.Equal(new Vector3(1, 2, 3), GameObject.Find("cube(Clone)").transform.position);
    }

    [Fact]
    public void StartingZombiesActivatesZombies()
    {
        Instantiate_Zombies.ActiveZombies = false;
        Add<starting_zombies>();
        Assert.True(Instantiate_Zombies.ActiveZombies);
    }
}
