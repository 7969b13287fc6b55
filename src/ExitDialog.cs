/*
 * Escape slides this dialog to the origin and disables Play; BtnYes quits the application and
 * BtnNo moves the dialog to x 10 and re-enables Play.
 */
using UnityEngine;

public class ExitDialog : MonoBehaviour {

	// Update is called once per frame
	void Update () {
		if (Input.GetKey(KeyCode.Escape)) {

			iTween.MoveTo(this.gameObject, iTween.Hash("position", new Vector3(0.0f,0.0f,0.0f), "easeType", iTween.EaseType.easeOutQuad, "time", 0.3f, "oncomplete", "", "oncompletetarget", this.gameObject));

			// Shared flag on GameManager; BtnNo clears it again.
			GameManager.Instance.b_ExitDialogEnable = true;
			GameObject.Find("Play").GetComponent<tk2dButton>().enabled = false;
		}
	}
	
	void BtnYes() {
		Application.Quit();
	}
	
	void BtnNo() {
		GameManager.Instance.b_ExitDialogEnable = false;

		iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(10.0f,0.0f,0.0f), "easeType", iTween.EaseType.easeOutQuad, "time", 0.3f, "oncomplete", "", "oncompletetarget", gameObject));
		GameObject.Find("Play").GetComponent<tk2dButton>().enabled = true;
	}
}
