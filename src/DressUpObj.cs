/*
 * Sets up the dress-up scene by hiding two objects, placing MakeFace under Characters, and on Next
 * carries Characters into the photo scene.
 */
using UnityEngine;
using DG.Tweening;

public class DressUpObj : MonoBehaviour {
	 public static bool next;
	void Awake () {
		// Hidden in Awake; GameObject.Find does not find inactive objects afterwards.
		GameObject.Find ("Bandii").SetActive (false);
		GameObject.Find ("Hairii").SetActive (false);
	}
	// Use this for initialization
	
	void Start () {
		Screen.orientation = ScreenOrientation.LandscapeRight;
		Camera.main.aspect = 1.5f;
		GameObject.Find ("MakeFace").transform.localPosition=new Vector3(-2.695f,1.821f,0);
		GameObject.Find ("MakeFace").transform.localScale=new Vector3(.2f,.2f,1f);

		GameObject.Find ("MakeFace").transform.parent = GameObject.Find ("Characters").transform;
	}
	
	// Update is called once per frame
	void Update () {
		Screen.orientation = ScreenOrientation.LandscapeRight;
		if (Input.GetKey(KeyCode.Escape)) {
			Application.LoadLevel(1);
		}
	}
	void OnNextBtn(){
		GameObject.Find ("BodyBags").SetActive (false);
		// Unity keeps only root objects across loads with DontDestroyOnLoad, so Characters is
		// detached first.
		GameObject.Find ("Characters").transform.parent = null;
		Object.DontDestroyOnLoad (GameObject.Find ("Characters"));
					
		Application.LoadLevel("6DressUpPhoto");
	}

}
