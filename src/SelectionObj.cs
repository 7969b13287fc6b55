/*
 * Menu that loads one of three activity scenes by button number and shows an ad after each click,
 * alternating between two ad services.
 */
using UnityEngine;

public class SelectionObj : MonoBehaviour
{
	public static bool next;
	// Use this for initialization
	void Start ()
	{
		Camera.main.aspect = 1.500f;
		Screen.orientation = ScreenOrientation.LandscapeLeft;
		TsAdsManager.InitializeAdmobInterstitial ();
	}
	void Update ()
	{
		Screen.orientation = ScreenOrientation.LandscapeLeft;
		if (Input.GetKey (KeyCode.Escape)) {
			Application.LoadLevel ("LoadingScene");
		}
	}

	public void Click_On (int a)
	{
		// Values other than 1 to 3 load nothing but still count toward the ad alternation.
		if (a == 1) {
			Application.LoadLevel ("4Spa");
		} else if (a == 2) {
			Application.LoadLevel ("5MakeUp");
		} else if (a == 3) {
			Application.LoadLevel ("6DressUp");
		}
		AddGenerater();
	}

	void AddGenerater ()
	{
		GameManager.Instance.Addnmbr++;
		// Counter values 1, 2, 3 show Chartboost, then Unity, then Chartboost.
		if (GameManager.Instance.Addnmbr % 2 == 0) {
			TsAdsManager.ShowUnityAd ();
		} else {
			TsAdsManager.ShowChartboost ();
		}
	}
}
