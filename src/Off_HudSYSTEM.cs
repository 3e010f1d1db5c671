/*
 * When enabled, deactivates every active object tagged "inv", which FindGameObjectsWithTag finds
 * at that moment.
 */
using UnityEngine;

public class Off_HudSYSTEM : MonoBehaviour
{
    private void OnEnable()
    {
        GameObject[] targets = GameObject.FindGameObjectsWithTag("inv");

        foreach (GameObject target in targets)
        {
            target.SetActive(false);
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
