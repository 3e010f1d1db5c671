/*
 * onclick shows the credits panel and onback hides it.
 */
using UnityEngine;

public class credit : MonoBehaviour {

public GameObject creditpanel;
public GameObject back;
 

	public void onback()
	{
		creditpanel.SetActive(false);
	}
	
	public void onclick()
	{
		creditpanel.SetActive(true);
	}
}
