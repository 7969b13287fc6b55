/*
 * Scales the object to 0.95 and back to 1 over one second each, forever, as bht and bht2 start
 * each other on completion.
 */
using UnityEngine;

public class jelly_effect2 : MonoBehaviour {

	// Use this for initialization
	void Start () {
		bht ();
	}

	void bht(){
		iTween.ScaleTo(this.gameObject,iTween.Hash("x",0.95f,"y",0.95f,"time",1.0f,"easetype",iTween.EaseType.linear,"oncomplete","bht2","oncompletetarget",this.gameObject));
	}

	void bht2(){
		iTween.ScaleTo(this.gameObject,iTween.Hash("x",1f,"y",1f,"time",1.0f,"easetype",iTween.EaseType.linear,"oncomplete","bht","oncompletetarget",this.gameObject));
	}
}
