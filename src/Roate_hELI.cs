using UnityEngine;

/// <summary>
/// Spins the object around its local z axis at Speed degrees per second, scaled by frame time.
/// </summary>
public class Roate_hELI : MonoBehaviour
{
    public float Speed;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // The -1 makes a positive Speed turn clockwise when viewed down the z axis.
        transform.Rotate(0, 0, -1*Speed*Time.deltaTime);
    }
}
