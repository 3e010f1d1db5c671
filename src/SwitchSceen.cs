using UnityEngine;

/// <summary>
/// Loads scenes by name. "2" is Winter, "1" is Autumn, "3" is Summer and "4" is Forest. The
/// GameObject fields are not used here.
/// </summary>
public class SwitchSceen : MonoBehaviour
{
    public GameObject Winter;
    public GameObject autumn;
    public GameObject summer;
    public GameObject forest;
    public GameObject u4;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }


    public void WinterSceen()
    {
        Application.LoadLevel("2");
    }

    public void AutumnSceen()
    {
        Application.LoadLevel("1");
    }

    public void SummerSceen()
    {
        Application.LoadLevel("3");
    }

    public void ForestSceen()
    {
        Application.LoadLevel("4");
    }
}
