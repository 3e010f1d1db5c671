/*
 * On Start, sets time to normal speed and moves the player to the first spawn point. From then on,
 * it shows the success panel once no active object tagged enemy remains.
 */
using UnityEngine;

public class gaming : MonoBehaviour

{
    public GameObject successpanel;

    public GameObject[] PlayerPosition;
    public GameObject player;
    void Start()
    {
        Time.timeScale = 1;
        player.transform.position = PlayerPosition[0].transform.position;
    }
    void successon()
    {
        successpanel.SetActive(true);
       
    }
	void Update()
	{ 
		int enemyCount = GameObject.FindGameObjectsWithTag ("enemy").Length;
		    
            Debug.Log("enemynumb" + enemyCount);
            // The count runs every frame, so while it stays 0, another two-second Invoke is
            // scheduled on each frame.
            if (enemyCount == 0)
            {
 
                successpanel.SetActive(true);
                Invoke("successon", 2);
            }
        
	}
 
}
