/*
 * Rotates the object about z to follow the pointer around its screen position, only in the
 * counter-clockwise direction, and raises down, move and up events for listeners.
 */
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class DragRotation : MonoBehaviour {

	public float rotationSpeed = 1.0f;
	private Vector3 screenPoint;
	private Vector3 offset;
	private float baseAngle;

	public event System.Action ActionDownEvent;
	public event System.Action ActionMoveEvent;
	public event System.Action ActionUpEvent;
	public static int count = 0;
	private int flag1 = 0;
	private int flag2 = 0;
	private Vector3 vpos;
	int flagb = 0;

	public Vector3 oldEulerAngles;
	float previous;
	Vector3 screenPos;
	float angleOffset;
	// Use this for initialization
	void Start () {
	}
	 
	void OnMouseDown() {
		Vector3 objectPos = Camera.main.WorldToScreenPoint(transform.position);
		Vector3 dir = Input.mousePosition - objectPos;
		
		baseAngle = Mathf.Atan2(dir.y, dir.x) * Mathf.Rad2Deg;
		// Stores the pointer angle minus the object's own angle, so the grabbed point keeps its
		// offset: pointer at 90 degrees and object at 30 gives 60, and a later pointer at 120
		// turns the object to 60.
		baseAngle -= Mathf.Atan2(transform.right.y, transform.right.x) * Mathf.Rad2Deg;
		
		if(ActionDownEvent != null)
		ActionDownEvent();
	}
	 
	void OnMouseDrag(){
		Vector3 objectPos = Camera.main.WorldToScreenPoint(transform.position);
		Vector3 dir = Input.mousePosition - objectPos;
		
		float angle = Mathf.Atan2(dir.y, dir.x) * Mathf.Rad2Deg - baseAngle;
		float delta = Mathf.DeltaAngle (transform.rotation.eulerAngles.z, angle);
	
			
			// DeltaAngle is the shortest signed difference, so only counter-clockwise moves apply.
			if (delta > 0) {

		
				count++;
				
				transform.rotation = Quaternion.Euler(new Vector3(0f,0f,angle));
			}
		if(ActionMoveEvent != null)
		ActionMoveEvent();
	} 
	void OnMouseUp(){
			Cursor.visible = true;
			GameObject.Find ("WallSound").GetComponent<AudioSource> ().Stop ();
			if(ActionUpEvent != null)
			ActionUpEvent();
	}
 
}
