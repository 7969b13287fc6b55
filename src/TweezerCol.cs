/*
 * Fades this object's sprites while the tweezer touches it, then hides it; finishing the second
 * such object frees the tweezer and enables the mask.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class TweezerCol : MonoBehaviour
{
	void Start()
	{
		
	}
	void Update()
	{
		
	}
	/// <summary>
	/// Runs on each physics step during overlap; only a collider named TweCol drives the fade.
	/// </summary>
	void OnTriggerStay(Collider col)
	{
		if (col.gameObject.name == "TweCol")
		{
			if (!GameObject.Find("TwePart").GetComponent<ParticleSystem>().isPlaying)
			{
				GameObject.Find("TwePart").GetComponent<ParticleSystem>().Play();
			}
			// Only child 0's alpha ends the fade; every child loses 1 alpha per second, so a full
			// fade takes about a second, with RGB reset to white.
			if (gameObject.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().color.a > 0)
			{
				for (int i = 0; i < gameObject.transform.childCount; i++)
				{
					gameObject.transform.GetChild(i).gameObject.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, gameObject.transform.GetChild(i).gameObject.GetComponent<SpriteRenderer>().color.a - (1 * Time.deltaTime));
				}
			}
			else
			{
				// Deactivating stops further trigger calls, so each object counts once; the finale
				// needs the static count to reach exactly 2.
				gameObject.SetActive(false);
				SpaObj.Twee++;
				if (SpaObj.Twee == 2)
				{
					Destroy(col.gameObject.transform.parent.gameObject.GetComponent<SpaDrag>());
					iTween.Pause(col.gameObject.transform.parent.gameObject);
					col.gameObject.transform.parent.gameObject.transform.DOLocalJump(new Vector3(-10.173f, -1.86f, 0), 2, 1, .4f).SetEase(Ease.Linear).OnComplete(() =>
					{

					});
					// Random.Range with ints excludes 3, so one of children 0 to 2 plays.
					GameObject.Find("FinalParticles").transform.GetChild(Random.Range(0, 3)).gameObject.GetComponent<ParticleSystem>().Play();
					GameObject.Find("ParSound").GetComponent<AudioSource>().Play();
					GameObject.Find("Mask").transform.DOLocalJump(GameObject.Find("Mask").transform.localPosition, 1, 1, .5f).SetEase(Ease.Linear).OnComplete(() =>
					{
						GameObject.Find("Mask").AddComponent<SpaDrag>();
						GameObject.Find("Mask").AddComponent<ScaleBtnEffect>();
					});
					GameObject.Find("FaceMask").transform.GetChild(0).gameObject.SetActive(true);
					GameObject.Find("FaceMask").transform.GetChild(1).gameObject.SetActive(true);
					GameObject.Find("Blink").AddComponent<BlinkEffect>();
					GameObject.Find("Happy").transform.GetChild(0).gameObject.SetActive(true);
					GameObject.Find("Sad").transform.GetChild(0).gameObject.SetActive(false);
				}
			}
		}
	}
}
