using UnityEngine;

/// <summary>
/// Spins its object around the local Z axis at Speed degrees per second.
/// </summary>
public class RotateAxid : MonoBehaviour
{
    public float Speed;
    // Use this for initialization
    void Start() { }

    // Update is called once per frame
    void Update()
    {

        transform.Rotate(0, 0, Speed * Time.deltaTime);

    }
}
