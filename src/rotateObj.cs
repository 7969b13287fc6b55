using UnityEngine;

public class rotateObj : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
		// Ping-pongs z toward 2 degrees.
		iTween.RotateTo(this.gameObject, iTween.Hash("z", 2f, "speed", 2f,"easetype", iTween.EaseType.linear,"loopType", iTween.LoopType.pingPong));
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
