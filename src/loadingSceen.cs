/*
 * Fills a clipped progress bar while the logo swings, then loads scene 1 and shows an interstitial
 * ad.
 */
using UnityEngine;

public class loadingSceen : MonoBehaviour {
	public GameObject fill;
	bool isOk = false;
	private float f = 0;
	
	void Start () {
		Screen.orientation = ScreenOrientation.LandscapeLeft;
		Camera.main.aspect = 1.5f;
		iTween.RotateTo(GameObject.Find("LogoL"), iTween.Hash("z", -1f, "speed", 2f,"easetype", iTween.EaseType.linear,"loopType", iTween.LoopType.pingPong));
	
		f = 0;
		isOk = true;
	}
	
	void Update () {

	if(isOk){
		if(f < 1){
		// At 0.4 per second f reaches 1 after about 2.5 seconds; ClipRect width f reveals that
		// fraction.
		f += 0.4f * Time.deltaTime; 
		fill.GetComponent<tk2dClippedSprite>().ClipRect = new Rect(0,0,f,1);
		}else{
			isOk = false;
			Application.LoadLevel(1);
			AddGenerater();
		}
		}
	}
	void AddGenerater(){
		GameManager.Instance.Addnmbr++;
		// Alternates providers: even counts show the Unity ad, odd counts the AdMob interstitial.
		if (GameManager.Instance.Addnmbr%2 == 0)
		{
			TsAdsManager.ShowUnityAd();
		}else{
			TsAdsManager.ShowAdmobInterstitial();
		}
	}
}
