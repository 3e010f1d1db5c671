using UnityEngine;

/// <summary>
/// Opens the store page link in the system's handler.
/// </summary>
public class share : MonoBehaviour
{
    public GameObject shares;
    

    /// <summary>
    /// The shares field is not used here.
    /// </summary>
    public void onclcik()
    {
        Application.OpenURL("https://play.google.com/store/apps/dev?id=0000000000000000000&hl=en");
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
