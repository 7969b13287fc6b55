using UnityEngine;
using DG.Tweening;

/// <summary>
/// Drags a brush; rubbing it over FaceCol fades in the overlay that MakeupObj chose for it. Once
/// the overlay shows fully the brush jumps back and the table opens again.
/// </summary>
public class MakeupDrag : SpaDrag {

	void OnTriggerStay (Collider col)
	{
		if (col.gameObject.name != "FaceCol")
			return;
		GameObject[] overlays = Overlays (FindObjectOfType<MakeupObj> ());
		foreach (GameObject g in overlays) {
			Color c = g.GetComponent<SpriteRenderer> ().color;
			g.GetComponent<SpriteRenderer> ().color = new Color (c.r, c.g, c.b, Mathf.Min (1f, c.a + Time.deltaTime));
		}
		if (overlays [0].GetComponent<SpriteRenderer> ().color.a >= 1f)
			Done ();
	}

	GameObject[] Overlays (MakeupObj m)
	{
		switch (gameObject.name) {
		case "BlushBrush":
			return new[] { m.FaceBlushOns [MakeupObj.WorkObj] };
		case "MascaraBrush":
			return new[] { m.FaceMascaras [MakeupObj.WorkObj] };
		case "LinerBrush":
			return new[] { m.FaceLiners [MakeupObj.WorkObj] };
		case "Lipstick":
			return new[] { m.FaceLips [MakeupObj.WorkObj] };
		default:
			return new[] { m.FaceKits [MakeupObj.WorkObj], m.FaceOpenKits [MakeupObj.WorkObj] };
		}
	}

	void Done ()
	{
		Destroy (this);
		Destroy (GetComponent<ScaleBtnEffect> ());
		iTween.Stop (gameObject);
		transform.DOLocalJump (startPos, 1.2f, 1, 0.3f, false).SetEase (Ease.Linear);
		GameObject.Find ("FinalParticles").transform.GetChild (0).gameObject.GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("ParSound").GetComponent<AudioSource> ().Play ();
		for (int i = 0; i < GameObject.Find ("TableItems").transform.childCount; i++) {
			GameObject.Find ("TableItems").transform.GetChild (i).gameObject.GetComponent<tk2dButton> ().enabled = true;
		}
	}
}
