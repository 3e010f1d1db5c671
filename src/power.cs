using UnityEngine;

/// <summary>
/// Spawns a copy of cube at this object's position with no rotation.
/// </summary>
public class power : MonoBehaviour
{
    public GameObject cube;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void energy()
    {
        Instantiate(cube, transform.position, Quaternion.identity);
    }
}
