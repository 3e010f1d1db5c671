using UnityEngine;

/// <summary>
/// A pickup that removes itself when an object tagged "Player" enters its trigger.
/// </summary>
public class DestroyThisObj : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
  
	void OnTriggerEnter (Collider col) 
	{
        Debug.Log("show1");
        if (col.transform.tag == "Player")
        {
            Destroy(this.gameObject);
        }
	}
}
