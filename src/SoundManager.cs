/*
 * Holds a static reference to itself and plays clips through one shared AudioSource.
 */
using UnityEngine;


public class SoundManager : MonoBehaviour
{
	
	public static SoundManager instance;
	
	[Header ("Audio Source")]
	public AudioSource ManagerAudio;
	public AudioClip CraneSound;
	public AudioClip ExplosionSound;
	public AudioClip DrillSound;
	public AudioClip ScrewDriverSound;
	public AudioClip MixerSound;
	public AudioClip idletruck;


	public AudioClip[] CharSound;
	void Awake ()
	{
		// A later Awake replaces the reference, so the last instance awakened wins.
		instance = this;
	}

	public void PlaySound (AudioClip x)
	{
		// PlayOneShot plays over the current clip without replacing it.
		ManagerAudio.PlayOneShot (x);
	}

	public void PlayLoop (AudioClip x)
	{
		// Swapping the clip stops whatever was playing on the source.
		ManagerAudio.clip = x;
		ManagerAudio.Play ();
	}

	public void StopLoop (AudioClip x)
	{
		ManagerAudio.Stop ();
		ManagerAudio.clip = null;
	}

}
