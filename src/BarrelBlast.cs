/*
 * BarrelClick shows the first child and hides this object's button and sprite, then restores them
 * after 2.2 seconds.
 */
using UnityEngine;
using System.Collections;

public class barrelBlast : MonoBehaviour {

	
	void Start () {
		
		
	}

	
	void Update () {
		
		
	}
	IEnumerator BarrelClick(){
		yield return new WaitForSeconds(0f);
		gameObject.transform.GetChild(0).gameObject.SetActive(true);
		gameObject.GetComponent<tk2dButton>().enabled = false;
		gameObject.GetComponent<SpriteRenderer>().enabled = false;
		// The button stays disabled through this wait, so it cannot be clicked again until the
		// sequence ends.
		yield return new WaitForSeconds(2.2f);
		gameObject.GetComponent<tk2dButton>().enabled = true;
		gameObject.GetComponent<SpriteRenderer>().enabled = true;
		gameObject.transform.GetChild(0).gameObject.SetActive(false);
	}

}
