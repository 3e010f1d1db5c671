using UnityEngine;

/// <summary>
/// Goes back to the "MainScreen" scene when onclick is called.
/// </summary>
public class changescene : MonoBehaviour
{
    // Use this for initialization
    void Start() { }

    public void onclick()
    {
        Application.LoadLevel("MainScreen");
    }
}
