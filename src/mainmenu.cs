/*
 * Sets up the landscape main menu: starts background music, runs looping logo, play and rate
 * tweens, and lets the privacy canvas open and close while the other menu buttons are disabled.
 */
using UnityEngine;
using DG.Tweening;

public class mainmenu : MonoBehaviour
{
	public GameObject PrivacyCanvas;

		// Use this for initialization
		void Start ()
		{
				Screen.orientation = ScreenOrientation.LandscapeRight;
				Camera.main.aspect = 1.5f;
				// AudioSource.Play restarts a playing clip, so the check keeps music running
				// without a jump back to the start.
				if (!(GameObject.Find ("BgSound").GetComponent<AudioSource> ().isPlaying)) {
						GameObject.Find ("BgSound").GetComponent<AudioSource> ().Play ();
				}
				Screen.fullScreen=false;
				StartMenuObjects ();
		}

		public void StartMenuObjects ()
		{
				iTween.RotateTo (GameObject.Find ("Logo"), iTween.Hash ("z", 3f, "speed", 5f, "easetype", iTween.EaseType.linear, "loopType", iTween.LoopType.pingPong));
				// The logo's pingpong rotation keeps running while this move drops it in after a 1
				// second delay; Play follows at 2.2 seconds.
				iTween.MoveTo (GameObject.Find ("Logo"), iTween.Hash ("x", 0f, "y", 0.88f, "time", 2.0f, "delay", 1f, "islocal", true, "easetype", iTween.EaseType.spring));
				iTween.MoveTo (GameObject.Find ("Play"), iTween.Hash ("x", 0f, "y", -1.28f, "speed", 2.5f, "delay", 2.2f, "islocal", true, "easetype", iTween.EaseType.spring));
				iTween.ScaleTo (GameObject.Find ("Play"), iTween.Hash ("x", 1.05f, "y", 1.05f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "loopType", iTween.LoopType.pingPong));
				iTween.RotateTo(GameObject.Find("RateUs"),iTween.Hash("z",10f,"speed",35f,"easetype",iTween.EaseType.linear,"loopType",iTween.LoopType.pingPong));
		}

	
		// Update is called once per frame
		void Update ()
		{
				Screen.orientation = ScreenOrientation.LandscapeRight;
		}

		public void OnPlay ()
		{
				
				Application.LoadLevel ("LoadingScene");
		}



		//RateIt
		public void OnRateUs ()
		{
				TsAdsManager.RateUs ();
		}

		void PrivacyClick(){
			// Turns off the other buttons and the privacy button itself so only the canvas takes
			// input; OkClick undoes each step, so the two must list the same objects.
			GameObject.Find ("Play").GetComponent<tk2dButton> ().enabled = false;
			GameObject.Find ("RateUs").GetComponent<tk2dButton> ().enabled = false;
			GameObject.Find("PrivacyBtn").GetComponent<tk2dButton>().enabled = false;
			GameObject.Find("PrivacyBtn").GetComponent<SpriteRenderer>().enabled = false;
			PrivacyCanvas.SetActive(true);
		}

		public void OkClick(){
			PrivacyCanvas.SetActive(false);
			GameObject.Find("Play").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("RateUs").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("PrivacyBtn").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("PrivacyBtn").GetComponent<SpriteRenderer>().enabled = true;
		}

}
