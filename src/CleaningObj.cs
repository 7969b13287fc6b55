/*
 * Runs a cleaning scene in which three click coroutines each disable their button and indicator,
 * zoom and pan the camera, then after 1.5 seconds call Adding. Adding plays a particle and sound
 * burst, activates the next Drag object and tweens it into place, and CompAnim then makes it
 * draggable. Other code signals a finished task through the static next flag, which Update clears
 * to replay the effects once and slide in the next button; binCount and Clean are statics reset at
 * Start.
 */
using UnityEngine;
using DG.Tweening;
using System.Collections;

public class CleaningObj : MonoBehaviour {
	public GameObject[] Drag;
	public GameObject MyCamera;
	public static bool next;
	/// <summary>
	/// Index of the last Drag object brought in; it starts at -1 so the first Adding call activates
	/// Drag[0].
	/// </summary>
	int c=-1;
	
	GameObject obj1;
	public static int binCount;
	public static int Clean;
	// Use this for initialization
	void Start () {
		Camera.main.aspect = 1.5f;
		// Random.Range on ints excludes the upper bound, so this picks one of the first three
		// particle children.
		GameObject.Find ("FinalParticles").transform.GetChild (Random.Range (0, 3)).gameObject.GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("ParSound").GetComponent<AudioSource> ().Play ();
		binCount= 0;
		Clean=0;
	}
	
	// Update is called once per frame
	void Update () {
		Screen.orientation = ScreenOrientation.LandscapeRight;
		Camera.main.aspect = 1.5f;
		if (next) {
			// Cleared at once so the effects and button tween run only once each time the flag is
			// set.
			next = false;
			GameObject.Find ("TaskSounds").transform.GetChild (Random.Range (0, 4)).gameObject.GetComponent<AudioSource> ().Play ();
			iTween.MoveTo(GameObject.Find("NextBtn"),iTween.Hash("x",3.44,"y",-2.23f,"speed",6f,"Delay",2f,"islocal",true,"easetype",iTween.EaseType.spring));
			GameObject.Find ("FinalParticles").transform.GetChild (Random.Range (0, 3)).gameObject.GetComponent<ParticleSystem> ().Play ();
			GameObject.Find ("ParSound").GetComponent<AudioSource> ().Play ();
		}
	}
	
	public void Adding(){
		GameObject.Find ("FinalParticles").transform.GetChild (Random.Range (0, 3)).gameObject.GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("ParSound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("TaskSounds").transform.GetChild (Random.Range (0, 4)).gameObject.GetComponent<AudioSource> ().Play ();
		c++;
		
		Drag[c].SetActive(true);
		// Drag objects come in groups of four by index: 0 to 3 go to (3.48, -1.01), 4 to 7 to
		// (-0.56, -2.05), and 8 to 11 to (2.05, -0.169).
		if(c==0 || c==1 || c==2||c==3){
			iTween.MoveTo(Drag[c],iTween.Hash("x",3.48f,"y",-1.01f,"speed",5f,"delay",0f,"islocal",true,"easetype",iTween.EaseType.linear,"oncomplete","CompAnim","oncompletetarget",this.gameObject));
		}
		
		else if(c==4 || c==5 || c==6 || c==7){
			iTween.MoveTo(Drag[c],iTween.Hash("x",-0.56f,"y",-2.05f,"speed",8f,"delay",0f,"islocal",true,"easetype",iTween.EaseType.linear,"oncomplete","CompAnim","oncompletetarget",this.gameObject));
		}
		else if(c==8 || c==9 || c==10 || c==11){
			iTween.MoveTo(Drag[c],iTween.Hash("x",2.05f,"y",-0.169f,"speed",6f,"delay",0f,"islocal",true,"easetype",iTween.EaseType.linear,"oncomplete","CompAnim","oncompletetarget",this.gameObject));
		}
	}
	void CompAnim(){
		// Reads c when the tween finishes, so the components go on whichever object Adding
		// activated most recently.
		Drag [c].AddComponent<CleaningDrag>();
		Drag [c].AddComponent<selectEffect>();
	}
	
	IEnumerator Slide_Click () { 
		yield return new WaitForSeconds (0f);
		GameObject.Find ("Slide").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("Indicators").transform.GetChild (1).gameObject.SetActive(false);
		Camera.main.DOOrthoSize(1.7f,1f);
		iTween.MoveTo (MyCamera, iTween.Hash ("x", 1.24f, "y", 0f, "speed", 1f, "delay", .1f, "islocal", true, "easetype", iTween.EaseType.spring));
		yield return new WaitForSeconds (1.5f);
		Adding ();
	}
	IEnumerator SeeSaw_Click () { 
		yield return new WaitForSeconds (0);
		GameObject.Find ("SeeSaw").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("Indicators").transform.GetChild (2).gameObject.SetActive(false);
		Camera.main.DOOrthoSize(1.7f,1f);
		iTween.MoveTo (MyCamera, iTween.Hash ("x", -2.02f, "y", -1.1f, "speed", 1f, "delay", .1f, "islocal", true, "easetype", iTween.EaseType.spring));
		yield return new WaitForSeconds (1.5f);
		Adding ();
	}
	IEnumerator CandyShop_Click () { 
		yield return new WaitForSeconds (0f);
		GameObject.Find ("CandyShop").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("Indicators").transform.GetChild (3).gameObject.SetActive(false);
		Camera.main.DOOrthoSize(1.7f,1f);
		iTween.MoveTo (MyCamera, iTween.Hash ("x", 2.09f, "y", 0.93f, "speed", 1.5f, "delay", .1f, "islocal", true, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (1.5f);
		Adding ();
	}
	void OnNextBtn(){
		Application.LoadLevel (1);
	}
	
}
