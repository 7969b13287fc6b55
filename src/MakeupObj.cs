/*
 * Drives a makeup screen where each category click hides every face layer of that category, shows
 * the one picked by a 1-based index, swaps the matching tool sprite, and hops the tool before
 * making it draggable. The static WorkObj holds the 0-based index of the latest pick and is
 * readable by other scripts through the class. ResetGrids runs before every category pick and
 * disables the table buttons, which LensClick turns back on. OnNextBtn carries the made-up
 * character into the dress-up scene.
 */
using UnityEngine;
using DG.Tweening;

public class MakeupObj : MonoBehaviour
{
	public GameObject[] EyeLens;
	public GameObject[] FaceBlushOns;
	public GameObject[] FaceMascaras;
	public GameObject[] FaceLiners;
	public GameObject[] FaceLips;
	public GameObject[] FaceKits;
	public GameObject[] FaceOpenKits;
	public GameObject[] Grids;
	public static int WorkObj;
	public static bool next;

	public Sprite[] EyeLinerS;
	public Sprite[] MascaraS;
	public Sprite[] KitsS;
	public Sprite[] LipstickS;
	void Start ()
	{
		Screen.orientation = ScreenOrientation.LandscapeLeft;
		// Fixes the camera to a 3:2 view whatever the device screen shape.
		Camera.main.aspect = 1.500f;
		// Statics outlive scene loads, so the pick index is cleared on entry.
		WorkObj = 0;
	}
	void Update ()
	{
		// Reapplied every frame so the landscape orientation is kept.
		Screen.orientation = ScreenOrientation.LandscapeLeft;
		if (Input.GetKey (KeyCode.Escape)) {
			Application.LoadLevel (1);
		}
	}

	void ResetGrids ()
	{
		// Every child of TableItems needs a tk2dButton, or GetComponent yields null and setting
		// enabled throws.
		for (int i=0; i<GameObject.Find("TableItems").transform.childCount; i++) {
			GameObject.Find("TableItems").transform.GetChild (i).gameObject.GetComponent<tk2dButton> ().enabled = false;
		}
		// Slides each grid to local x -588 over 0.2 seconds with a spring ease.
		foreach (GameObject g in Grids)
			iTween.MoveTo (g, iTween.Hash ("x", -588f, "time", 0.2f, "delay", 0.0f, "islocal", true, "easetype", iTween.EaseType.spring));

		GameObject.Find ("PPSound").GetComponent<AudioSource> ().Play ();
	}


	public void LensClick (int l)
	{
		foreach (GameObject g in EyeLens)
			g.SetActive (false);
		// The argument is 1-based: l=1 shows EyeLens[0], and l=0 or l above the array length
		// throws.
		EyeLens [l-1].SetActive (true);
		for (int i=0; i<GameObject.Find("TableItems").transform.childCount; i++) {
			GameObject.Find("TableItems").transform.GetChild (i).gameObject.GetComponent<tk2dButton> ().enabled = true;
		}
		GameObject.Find ("FinalParticles").transform.GetChild (0).gameObject.GetComponent<ParticleSystem>().Play ();
		GameObject.Find ("ParSound").GetComponent<AudioSource> ().Play ();
	}

	public void BlushOnsClick (int b)
	{
		ResetGrids ();
		foreach (GameObject g in FaceBlushOns) {
			g.SetActive (false);
			// Alpha 0 is set on every layer, including the one about to be shown, so the chosen
			// layer starts invisible.
			g.GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0);
		}
		// A button value of 2 gives WorkObj 1, so FaceBlushOns[1] is shown.
		WorkObj = b-1;
		FaceBlushOns [WorkObj].SetActive (true);
		// Jumps to its own local position with height 1.2, one jump, in 0.3 seconds, which is a
		// hop in place. Drag and scale components are added only once the hop ends. Unlike the
		// other tools, this brush keeps its sprite.
		GameObject.Find ("BlushBrush").transform.DOLocalJump (GameObject.Find ("BlushBrush").transform.localPosition, 1.2f, 1, 0.3f, false).SetEase (Ease.Linear).OnComplete (() => {
			GameObject.Find ("BlushBrush").AddComponent<MakeupDrag> ();
			GameObject.Find ("BlushBrush").AddComponent<ScaleBtnEffect> ();
		});

	}
	public void MascarasClick (int b)
	{
		ResetGrids ();
		foreach (GameObject g in FaceMascaras) {
			g.SetActive (false);
			g.GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0);
		}
		WorkObj = b-1;
		FaceMascaras [WorkObj].SetActive (true);
		// MascaraS must line up index for index with FaceMascaras.
		GameObject.Find ("MascaraBrush").GetComponent<SpriteRenderer> ().sprite = MascaraS [WorkObj];
		GameObject.Find ("MascaraBrush").transform.DOLocalJump (GameObject.Find ("MascaraBrush").transform.localPosition, 1.2f, 1, 0.3f, false).SetEase (Ease.Linear).OnComplete (() => {
			GameObject.Find ("MascaraBrush").AddComponent<MakeupDrag> ();
			GameObject.Find ("MascaraBrush").AddComponent<ScaleBtnEffect> ();
		});

	}
	public void LinerClick (int b)
	{
		ResetGrids ();
		foreach (GameObject g in FaceLiners) {
			g.SetActive (false);
			g.GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0);
		}
		WorkObj = b-1;
		FaceLiners [WorkObj].SetActive (true);
		GameObject.Find ("LinerBrush").GetComponent<SpriteRenderer> ().sprite = EyeLinerS [WorkObj];
		GameObject.Find ("LinerBrush").transform.DOLocalJump (GameObject.Find ("LinerBrush").transform.localPosition, 1.2f, 1, 0.3f, false).SetEase (Ease.Linear).OnComplete (() => {
			GameObject.Find ("LinerBrush").AddComponent<MakeupDrag> ();
			GameObject.Find ("LinerBrush").AddComponent<ScaleBtnEffect> ();
		});


	}
	public void LipsClick (int b)
	{
		ResetGrids ();
		foreach (GameObject g in FaceLips) {
			g.SetActive (false);
			g.GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0);
		}
		WorkObj = b-1;
		FaceLips [WorkObj].SetActive (true);
		GameObject.Find ("Lipstick").GetComponent<SpriteRenderer> ().sprite = LipstickS [WorkObj];
		GameObject.Find ("Lipstick").transform.DOLocalJump (GameObject.Find ("Lipstick").transform.localPosition, 1.2f, 1, 0.3f, false).SetEase (Ease.Linear).OnComplete (() => {
			GameObject.Find ("Lipstick").AddComponent<MakeupDrag> ();
			GameObject.Find ("Lipstick").AddComponent<ScaleBtnEffect> ();
		});

	}
	public void KitsClick (int b)
	{
		ResetGrids ();
		foreach (GameObject g in FaceKits) {
			g.SetActive (false);
			g.GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0);
		}
		foreach (GameObject g in FaceOpenKits) {
			g.SetActive (false);
			g.GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0);
		}
		WorkObj = b-1;
		FaceKits [WorkObj].SetActive (true);
		// Both kit arrays share the index, so each needs at least b entries.
		FaceOpenKits [WorkObj].SetActive (true);
		GameObject.Find ("KitBrush").GetComponent<SpriteRenderer> ().sprite = KitsS [WorkObj];
		GameObject.Find ("KitBrush").transform.DOLocalJump (GameObject.Find ("KitBrush").transform.localPosition, 1.2f, 1, 0.3f, false).SetEase (Ease.Linear).OnComplete (() => {
			GameObject.Find ("KitBrush").AddComponent<MakeupDrag> ();
			GameObject.Find ("KitBrush").AddComponent<ScaleBtnEffect> ();
		});

	}
	void OnNextBtn ()
	{

		GameObject.Find ("Body1").GetComponent<SpriteRenderer>().enabled = false;
		// The character is detached to the scene root because DontDestroyOnLoad keeps root
		// objects.
		GameObject.Find ("Characters").transform.parent = null;
		// It is renamed before the lookup below, which finds it by its new name.
		GameObject.Find ("Characters").name = "MakeFace";
		DontDestroyOnLoad (GameObject.Find ("MakeFace"));
		Application.LoadLevel ("6DressUp");
		// The ad call still runs because LoadLevel switches scenes only after this frame.
		TsAdsManager.ShowChartboost ();
	}

}
