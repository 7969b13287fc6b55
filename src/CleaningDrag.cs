using UnityEngine;

/// <summary>
/// Drags a litter item; dropped on the Bin it is thrown away and counted, dropped elsewhere it
/// slides back. Every fourth item thrown away cleans a spot.
/// </summary>
public class CleaningDrag : SpaDrag {
	bool overBin;

	void OnTriggerEnter (Collider col)
	{
		if (col.gameObject.name == "Bin")
			overBin = true;
	}

	void OnTriggerExit (Collider col)
	{
		if (col.gameObject.name == "Bin")
			overBin = false;
	}

	protected override void OnMouseUp ()
	{
		if (!overBin) {
			base.OnMouseUp ();
			return;
		}
		gameObject.SetActive (false);
		CleaningObj.binCount++;
		if (CleaningObj.binCount % 4 != 0) {
			FindObjectOfType<CleaningObj> ().Adding ();
		} else {
			CleaningObj.Clean++;
			if (CleaningObj.Clean == 3)
				CleaningObj.next = true;
		}
	}
}
