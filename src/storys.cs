/*
 * Toggles two panels: onclick hides banner and shows selection, and onback does the reverse, so
 * the two are always opposite after either call.
 */
using UnityEngine;

public class storys : MonoBehaviour
{
    public GameObject banner;
    public GameObject selection;
    public GameObject play;
    public void start()
    {
        
    }


    public void onclick()
    {
        banner.SetActive(false);
        selection.SetActive(true);
        
    }

    public void onback()
    {
        banner.SetActive(true);
        selection.SetActive(false);
    }
}
