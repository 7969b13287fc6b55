using UnityEngine;

/// <summary>
/// Shows the item larger while it is held.
/// </summary>
public class selectEffect : MonoBehaviour {
	Vector3 size;

	void Awake () {
		size = transform.localScale;
	}

	void OnMouseDown () {
		transform.localScale = size * 1.1f;
	}

	void OnMouseUp () {
		transform.localScale = size;
	}
}
