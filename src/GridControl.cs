/*
 * TableITemsClick re-enables every item button, slides every grid in Grids back to local x -588,
 * then disables the clicked button and slides its grid in to x -410.0998.
 */
using UnityEngine;

public class GridControl : MonoBehaviour {
	public GameObject[] Grids;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update (){
	
	}
	void ResetGrids(){
		foreach(GameObject o in Grids){
	      iTween.MoveTo(o, iTween.Hash("x", -588f, "time", 0.2f,"delay", 0f,"islocal",true, "easetype", iTween.EaseType.spring)); 
			
		} 
	 }
	
	/// <summary>
	/// i is one-based: i = 1 picks child 0 of both TableItems and CanvasGrid, so their child orders
	/// must match.
	/// </summary>
	void TableITemsClick(int i){
		for(int o = 0; o < GameObject.Find("TableItems").transform.childCount; o++)
		{
			GameObject.Find("TableItems").transform.GetChild(o).gameObject.GetComponent<tk2dButton>().enabled = true;
		}
		
		ResetGrids();
		GameObject.Find("TableItems").transform.GetChild(i-1).gameObject.GetComponent<tk2dButton>().enabled = false;
	    iTween.MoveTo(GameObject.Find("CanvasGrid").transform.GetChild(i-1).gameObject, iTween.Hash("x", -410.0998f, "time", 0.3f,"delay", 0f,"islocal",true, "easetype", iTween.EaseType.spring)); 
	}
}
