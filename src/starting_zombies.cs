using UnityEngine;

/// <summary>
/// Turning this object on sets the static ActiveZombies flag on Instantiate_Zombies.
/// </summary>
public class starting_zombies : MonoBehaviour
{

    void OnEnable()
    {
        Instantiate_Zombies.ActiveZombies = true;
    }


    // Update is called once per frame
    void Update()
    {

    }
}
