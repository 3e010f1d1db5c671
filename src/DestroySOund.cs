/*
 * Destroys its own GameObject two seconds after each time it is enabled.
 */
using UnityEngine;

public class DestroySOund : MonoBehaviour {

    void OnEnable()
    {
        Invoke("Des", 2);
    }
    void Des()
    {
        Destroy(this.gameObject);
    }}
