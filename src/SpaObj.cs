using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class SpaObj:MonoBehaviour
{
    public static bool next;
    public static int c, Cucu, pop, Twee;
    void Start()
    {
        Screen.orientation = ScreenOrientation.Landscape;
        Camera.main.aspect = 1.5f;
        c = 0;
        Cucu = 0;
        pop = 0;
        Twee = 0;
    }
    void Update()
    {
        Screen.orientation = ScreenOrientation.Landscape;
        #if UNITY_EDITOR
        #elif UNITY_ANDROID
        if (Input.GetKey(KeyCode.Escape))
        {
                        Application.LoadLevel(1);
                }

        #endif
    }
    void Obj_Click(int i)
    {
        GameObject.Find("ToDrag").transform.GetChild(i - 1).gameObject.GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("ToDrag").transform.GetChild(i - 1).gameObject.AddComponent<SpaDrag>();
        GameObject.Find("ToDrag").transform.GetChild(i - 1).gameObject.GetComponent<SpaDrag>().Start();
        GameObject.Find("ToDrag").transform.GetChild(i - 1).gameObject.GetComponent<SpaDrag>().OnMouseDown();
    }
    void Scrub_Click()
    {
        GameObject.Find("ScrubRight").GetComponent<tk2dButton>().enabled = false;
        iTween.ScaleTo(GameObject.Find("ScrubRight"),
                       iTween.Hash("x", 0f, "y", 0f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic));
        GameObject.Find("ScrubMask").SetActive(false);
        GameObject.Find("FaceScrub").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
        iTween.Pause(GameObject.Find("Scrub"));
        Destroy(GameObject.Find("Scrub").GetComponent<SpaDrag>());
        GameObject.Find("Scrub").GetComponent<BoxCollider>().enabled = false;
        GameObject.Find("Scrub").transform.DOLocalJump(new Vector3(4.05f, -1.4f, 0f), 1, 1, 0.4f).SetEase(Ease.Linear).OnComplete(() =>
            {
            });
        GameObject.Find("Cu1").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("Cu1").AddComponent<ScaleBtnEffect>();
        GameObject.Find("Cu2").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("Cu2").AddComponent<ScaleBtnEffect>();
    }
    public IEnumerator Cuc_work()
    {
        iTween.ScaleTo(GameObject.Find("Clock"),
                       iTween.Hash("x", 0.6f, "y", 0.6f, "time", 0.3f, "easetype", iTween.EaseType.easeOutBounce));
        GameObject.Find("ClockSound").gameObject.GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(3f);
        GameObject.Find("ClockSound").gameObject.GetComponent<AudioSource>().Stop();
        iTween.ScaleTo(GameObject.Find("Clock"),
                       iTween.Hash("x", 0f, "y", 0f, "time", 0.3f, "easetype", iTween.EaseType.easeInBounce));
        GameObject.Find("Cu2").transform.DOLocalJump(new Vector3(5.9f, 0, 0), 2, 1, 0.5f).SetEase(Ease.Linear).OnComplete(() =>
            {
            });
        GameObject.Find("Cu1").transform.DOLocalJump(new Vector3(-6.14f, 0, 0), 2, 1, 0.5f).SetEase(Ease.Linear).OnComplete(() =>
            {
            });
        GameObject.Find("CuTable").transform.DOLocalJump(new Vector3(-0.9f, -4f, 0), 2, 1, 0.4f).SetEase(Ease.Linear).OnComplete(() =>
            {
            });
        yield return new WaitForSeconds(0.4f);
        GameObject.Find("Shower1").transform.DOLocalJump(new Vector3(2.16f, 0.17f, 0), 1, 1, 0.5f).SetEase(Ease.Linear).OnComplete(() =>
            {
                GameObject.Find("Shower1").AddComponent<SpaDrag>();
                GameObject.Find("Shower1").AddComponent<selectEffect>();
            });
    }
    public IEnumerator Steam_work()
    {
        GameObject.Find("Steamer").GetComponent<tk2dButton>().enabled = false;
        Destroy(GameObject.Find("Steamer").GetComponent<ScaleBtnEffect>());
        iTween.Stop(GameObject.Find("Steamer"));
        GameObject.Find("Steamer").transform.GetChild(0).gameObject.SetActive(true);
        GameObject.Find("SteamSound").GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(4f);
        GameObject.Find("Steamer").transform.GetChild(0).gameObject.SetActive(false);
        GameObject.Find("Cleanser").transform.DOLocalJump(new Vector3(-2.79f, -5, 0), 2, 1, 0.5f).SetEase(Ease.Linear).OnComplete(() =>
            {
            });
        GameObject.Find("Steamer").transform.DOLocalJump(new Vector3(0.19f, -5, 0), 2, 1, 0.5f).SetEase(Ease.Linear).OnComplete(() =>
            {
            });
        GameObject.Find("Blink").AddComponent<BlinkEffect>();
        GameObject.Find("SteamSound").GetComponent<AudioSource>().Stop();
        yield return new WaitForSeconds(0.5f);
        GameObject.Find("Popper").transform.DOLocalJump(new Vector3(-0.08f, -2.6f, 0), 2, 1, 0.4f).SetEase(Ease.Linear).OnComplete(() =>
            {
            });
        GameObject.Find("FinalParticles").transform.GetChild(UnityEngine.Random.Range(0, 3)).gameObject.GetComponent<ParticleSystem>().Play();
        GameObject.Find("ParSound").GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(0.4f);
        GameObject.Find("Popper").AddComponent<SpaDrag>();
        GameObject.Find("Popper").AddComponent<ScaleBtnEffect>();
    }
    void Mask_Click()
    {
        GameObject.Find("MaskRight").GetComponent<tk2dButton>().enabled = false;
        iTween.ScaleTo(GameObject.Find("MaskRight"),
                       iTween.Hash("x", 0f, "y", 0f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic));
        GameObject.Find("FaceMask").SetActive(false);
        GameObject.Find("Mask_Face").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
        iTween.Pause(GameObject.Find("Mask"));
        Destroy(GameObject.Find("Mask").GetComponent<SpaDrag>());
        GameObject.Find("Mask").GetComponent<BoxCollider>().enabled = false;
        GameObject.Find("Mask").transform.DOLocalJump(new Vector3(2.49f, -1.5f, 0f), 1, 1, 0.4f).SetEase(Ease.Linear).OnComplete(() =>
            {
            });
        GameObject.Find("Shower2").transform.DOLocalJump(new Vector3(2.16f, 0.17f, 0), 1, 1, 0.5f).SetEase(Ease.Linear).OnComplete(() =>
            {
                GameObject.Find("Shower2").AddComponent<SpaDrag>();
                GameObject.Find("Shower2").AddComponent<selectEffect>();
            });
    }
    public IEnumerator BubblesFalse()
    {
        yield return new WaitForSeconds(1.5f);
        while (GameObject.Find("Drops").transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().color.a > 0f)
        {
            for (int i = 0; i < GameObject.Find("Drops").transform.childCount; i++)
            {
                yield return new WaitForSeconds(0.01f);
                GameObject.Find("Drops").transform.GetChild(i).gameObject.GetComponent<SpriteRenderer>().color = new Color(GameObject.Find("Drops").transform.GetChild(i).gameObject.GetComponent<SpriteRenderer>().color.r, GameObject.Find("Drops").transform.GetChild(i).gameObject.GetComponent<SpriteRenderer>().color.g, GameObject.Find("Drops").transform.GetChild(i).gameObject.GetComponent<SpriteRenderer>().color.b, GameObject.Find("Drops").transform.GetChild(i).gameObject.GetComponent<SpriteRenderer>().color.a - 0.1f);
            }
        }
        yield return new WaitForSeconds(0.1f);
        for (int i = 0; i < GameObject.Find("Drops").transform.childCount; i++)
        {
            GameObject.Find("Drops").transform.GetChild(i).gameObject.GetComponent<SpriteRenderer>().color = new Color(GameObject.Find("Drops").transform.GetChild(i).gameObject.GetComponent<SpriteRenderer>().color.r, GameObject.Find("Drops").transform.GetChild(i).gameObject.GetComponent<SpriteRenderer>().color.g, GameObject.Find("Drops").transform.GetChild(i).gameObject.GetComponent<SpriteRenderer>().color.b, GameObject.Find("Drops").transform.GetChild(i).gameObject.GetComponent<SpriteRenderer>().color.a - GameObject.Find("Drops").transform.GetChild(i).gameObject.GetComponent<SpriteRenderer>().color.a);
        }
    }
    private void OnNextBtn()
    {
        UnityEngine.SceneManagement.SceneManager.LoadScene("5MakeUp");
        TsAdsManager.ShowUnityAd();
    }
}
