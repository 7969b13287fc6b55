/*
 * When its trigger meets an object named ColPop, the pimple plays ColPop's first-child particles,
 * falls, stops reacting and is destroyed after 3 seconds.
 */
using UnityEngine;
using DG.Tweening;

public class PimpleRemov : MonoBehaviour {

	
	void Start () {
		
	}
	
	void Update () {
		
	}
	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.name == "ColPop"){

		Destroy(gameObject,3f);
		col.gameObject.transform.GetChild(0).gameObject.GetComponent<ParticleSystem>().Play();
		gameObject.GetComponent<Rigidbody>().useGravity = true;
		gameObject.GetComponent<PimpleRemov>().enabled = false;
		gameObject.GetComponent<BoxCollider>().enabled = false;
			// SpaObj.pop is shared by all pimples and not reset here; the == check fires only on
			// the third pop.
			SpaObj.pop ++;
			if(SpaObj.pop == 3){
			// The third pop ends this stage: the tool, ColPop's parent, loses SpaDrag and its
			// tween, jumps to a fixed spot, and Tweezer jumps in and becomes draggable on landing.
			Destroy (col.gameObject.transform.parent.gameObject.GetComponent<SpaDrag>());
			iTween.Pause(col.gameObject.transform.parent.gameObject);
		col.gameObject.transform.parent.gameObject.transform.DOLocalJump(new Vector3(-10.173f,-1.86f,0f),2f,1,0.4f,false).SetEase(Ease.Linear).OnComplete(()=>{
					
					}); 
			GameObject.Find("Tweezer").transform.DOLocalJump(new Vector3(-1.49f,-2.747f,0f),1f,1,0.5f,false).SetEase(Ease.Linear).OnComplete(()=>{
					GameObject.Find("Tweezer").AddComponent<SpaDrag>();
						GameObject.Find("Tweezer").AddComponent<selectEffect>();
					}); 
			GameObject.Find("Blink").AddComponent<BlinkEffect>();
			GameObject.Find("Happy").transform.GetChild(0).gameObject.SetActive(true);
			GameObject.Find("Sad").transform.GetChild(0).gameObject.SetActive(false);
				
	
			}
	}
}
}
