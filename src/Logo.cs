/*
 * Plays a logo intro as a chain of iTween callbacks: Kids, Fun and Studio scale to 1 in turn,
 * HatAnim plays, then MainMenu moves to the origin and the Camera's mainmenu starts its objects.
 */
using UnityEngine;

public class Logo : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}

	public void StartLogo(){
		// Each oncomplete name is called on this GameObject, so renaming ScaleFun, ScaleStudio,
		// AnimHat or StartMenu breaks the chain.
		iTween.ScaleTo(GameObject.Find("Kids"), iTween.Hash("x", 1f, "y", 1f,"time", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "oncomplete", "ScaleFun", "oncompletetarget",this.gameObject));
	}
	
	void ScaleFun(){
		iTween.ScaleTo(GameObject.Find("Fun"), iTween.Hash("x", 1f, "y", 1f,"time", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "oncomplete", "ScaleStudio", "oncompletetarget",this.gameObject));
	}
	
	void ScaleStudio(){
		iTween.ScaleTo(GameObject.Find("Studio"), iTween.Hash("x", 1f, "y", 1f,"time", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "oncomplete", "AnimHat", "oncompletetarget",this.gameObject));
	}

	void AnimHat(){
		GameObject.Find("HatAnim").GetComponent<tk2dSpriteAnimator>().Play();
	    // Assigned rather than added, so this replaces any earlier completion handler on that
	    // animator.
	    GameObject.Find("HatAnim").GetComponent<tk2dSpriteAnimator>().AnimationCompleted = LoadNextObject;
	}
		
	/// <summary>
	/// Both arguments are unused; the signature only has to match AnimationCompleted.
	/// </summary>
	void LoadNextObject (tk2dSpriteAnimator arg1, tk2dSpriteAnimationClip arg2){
		iTween.MoveTo(GameObject.Find("MainMenu"), iTween.Hash("position",new Vector3(0f,0f,0f), "easeType", iTween.EaseType.linear, "time", 1f, "oncomplete", "StartMenu","oncompletetarget",this.gameObject));
		
	}
	void StartMenu(){
		GameObject.Find("Camera").GetComponent<mainmenu>().StartMenuObjects();
	}
}
