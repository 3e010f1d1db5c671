using UnityEngine;

/// <summary>
/// Holds the flag that starting_zombies sets when it is turned on.
/// </summary>
public class Instantiate_Zombies : MonoBehaviour
{
    public static bool ActiveZombies;
}
