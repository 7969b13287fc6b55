/*
 * Keeps one persistent instance: the first one awakened survives scene loads, and any later
 * duplicate destroys its own object.
 */
using UnityEngine;

public class BgSoundController : MonoBehaviour
{
	static BgSoundController instance = null;
	public static BgSoundController Instance
	{
		get
		{
			return instance;
		}
	}

	void Awake ()
	{
		if (instance != null && instance != this)
		{
			GameObject.Destroy (this.gameObject);
			return;
		}

		else
		{
			instance = this;
		}
		GameObject.DontDestroyOnLoad (this.gameObject);
	} 

}
