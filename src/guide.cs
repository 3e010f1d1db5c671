/*
 * onclick shows the guide panel and onback hides it.
 */
using UnityEngine;

public class guide : MonoBehaviour {

public GameObject guidepanel;
public GameObject back;
 

	public void onback()
	{
		guidepanel.SetActive(false);
	}
	
	public void onclick()
	{
		guidepanel.SetActive(true);
	}
}
