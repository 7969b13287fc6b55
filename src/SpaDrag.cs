using UnityEngine;

/// <summary>
/// Drags a tool after the pointer; released, it slides back to where it stood when Start ran.
/// </summary>
public class SpaDrag : MonoBehaviour {
	protected Vector3 startPos;
	Vector3 offset;
	bool dragging;

	public void Start () {
		startPos = transform.localPosition;
	}

	public void OnMouseDown () {
		offset = transform.position - Camera.main.ScreenToWorldPoint (Input.mousePosition);
		dragging = true;
	}

	// Called from a tap too, so the tool follows the pointer until the next release.
	protected void Update () {
		if (dragging)
			OnMouseDrag ();
	}

	protected void OnMouseDrag () {
		Vector3 p = Camera.main.ScreenToWorldPoint (Input.mousePosition) + offset;
		transform.position = new Vector3 (p.x, p.y, transform.position.z);
	}

	protected virtual void OnMouseUp () {
		dragging = false;
		iTween.MoveTo (gameObject, iTween.Hash ("x", startPos.x, "y", startPos.y, "time", 0.3f, "islocal", true, "easetype", iTween.EaseType.easeOutQuad));
	}
}
