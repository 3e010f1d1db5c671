using UnityEngine;

/// <summary>
/// Spins its object around the local Y axis at Speed degrees per second.
/// </summary>
public class RotateAxisObj : MonoBehaviour
{
    public float Speed;
    // Use this for initialization
    void Start() { }

    // Update is called once per frame
    void Update()
    {

        transform.Rotate(0, Speed * Time.deltaTime, 0);

    }
}
