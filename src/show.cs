using UnityEngine;

/// <summary>
/// This component's Start and Update hold no logic.
/// </summary>
public class show : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
       
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
