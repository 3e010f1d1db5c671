using UnityEngine;

/// <summary>
/// Shows and hides the options panel. The panel starts hidden.
/// </summary>
public class option : MonoBehaviour
{
    public GameObject optionpanel;
    public GameObject back;
   
    // Start is called before the first frame update

   public void Start()
    {
        optionpanel.SetActive(false);
    }

    public void onclick()
    {
        optionpanel.SetActive(true);
    }

    public void onback()
    {
        optionpanel.SetActive(false);
    }
}
