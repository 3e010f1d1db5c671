/*
 * Switches between menu panels. Every public method activates exactly one of the seven panel
 * fields and deactivates the other six, so only the chosen panel is active after any call.
 */
using UnityEngine;

public class palen : MonoBehaviour
{
    /// <summary>
    /// All seven must be assigned in the inspector. An empty field throws when any method here
    /// reaches it, and panels already set earlier in that method keep their new state.
    /// </summary>
    public GameObject banner;
    public GameObject selection;
    public GameObject guide;
    public GameObject share;
    public GameObject credit;
    /// <summary>
    /// A GameObject field; it is separate from the option component class that has the same name.
    /// </summary>
    public GameObject option;
    public GameObject store;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    //play
    public void On_play()
    {
        banner.SetActive(true);
        selection.SetActive(false);
        guide.SetActive(false);
        share.SetActive(false);
        credit.SetActive(false);
        option.SetActive(false);
        store.SetActive(false);
    }

    /// <summary>
    /// Shows selection. The store panel is shown by on_store, whose name differs from this one only
    /// in the case of its first letter.
    /// </summary>
    public void On_store()
    {
        
        selection.SetActive(true);
       banner.SetActive(false);
        guide.SetActive(false);
        share.SetActive(false);
        credit.SetActive(false);
        option.SetActive(false);
        store.SetActive(false);
    }
    public void on_Guide()
    {

        selection.SetActive(false);
        banner.SetActive(false);
        guide.SetActive(true);
        share.SetActive(false);
        credit.SetActive(false);
        option.SetActive(false);
        store.SetActive(false);
    }

    public void on_Share()
    {
        selection.SetActive(false);
        banner.SetActive(false);
        guide.SetActive(false);
        share.SetActive(true);
        credit.SetActive(false);
        option.SetActive(false);
        store.SetActive(false);
    }

    public void on_credit()
    {
        selection.SetActive(false);
        banner.SetActive(false);
        guide.SetActive(false);
        share.SetActive(false);
        credit.SetActive(true);
        option.SetActive(false);
        store.SetActive(false);
    }
    public void on_option()
    {
        selection.SetActive(false);
        banner.SetActive(false);
        guide.SetActive(false);
        share.SetActive(false);
        credit.SetActive(false);
        option.SetActive(true);
        store.SetActive(false);
    }

    public void on_store()
    {
        selection.SetActive(false);
        banner.SetActive(false);
        guide.SetActive(false);
        share.SetActive(false);
        credit.SetActive(false);
        option.SetActive(false);
        store.SetActive(true);

    }
}
