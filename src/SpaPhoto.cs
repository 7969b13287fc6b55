/*
 * Runs a photo screen. Start moves and shrinks the Characters object and fills the first three
 * Poses slots by name. Pose_Click shows one pose with a random particle burst and sound. Cam_Click
 * hides the buttons, turns the lights on and runs a short flash before loading the loading scene.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SpaPhoto:MonoBehaviour
{
    public GameObject[] Poses;
    public GameObject[] PosesBtn;
    public GameObject FlashLight;
    public GameObject CanvasBtns;
    public Sprite LightOff;
    public Sprite LightOn;
    // Use this for initialization
    void Start()
    {
        Screen.orientation = ScreenOrientation.Landscape;
        Camera.main.aspect = 1.5f;
        GameObject.Find("Characters").transform.localPosition = new Vector3(0.01f,1.28f,0);
        GameObject.Find("Characters").transform.localScale = new Vector3(0.2f,0.2f,1);
        // Poses needs at least three slots, and the values set in the inspector are replaced by
        // these lookups.
        Poses[0] = GameObject.Find("Poses").transform.Find("Pose1").gameObject;
        Poses[1] = GameObject.Find("Poses").transform.Find("Pose2").gameObject;
        Poses[2] = GameObject.Find("Poses").transform.Find("Pose3").gameObject;
    }

    // Update is called once per frame
    void Update()
    {
        Screen.orientation = ScreenOrientation.Landscape;
    }
    public void Pose_Click(int i)
    {
        foreach(GameObject p in Poses)
        {
            p.SetActive(false);
        }
        // The integer Random.Range leaves out its upper bound, so child 1, 2 or 3 plays and child
        // 0 never does.
        GameObject.Find("FinalParticlesCam").transform.GetChild(UnityEngine.Random.Range(1, 4)).gameObject.GetComponent<ParticleSystem>().Play();
        GameObject.Find("ParSound").GetComponent<AudioSource>().Play();
        // i is one-based: after every pose is hidden, Pose_Click(2) turns on Poses[1].
        Poses[i - 1].SetActive(true);
    }
    public void Cam_Click()
    {
        GameObject.Find("CamSound").GetComponent<AudioSource>().Play();
        CanvasBtns.SetActive(false);
        foreach(GameObject p in PosesBtn)
        {
            p.SetActive(false);
        }
        GameObject.Find("SimpleLights").GetComponent<SpriteRenderer>().sprite = LightOn;
        StartCoroutine(Caamm());
    }
    /// <summary>
    /// Waits 0.5 s, shows the flash for 0.2 s, then waits 1 s more, so the scene changes 1.7 s
    /// after the click.
    /// </summary>
    IEnumerator Caamm()
    {
        yield return new WaitForSeconds(0.5f);
        FlashLight.SetActive(true);
        yield return new WaitForSeconds(0.2f);
        FlashLight.SetActive(false);
        yield return new WaitForSeconds(1f);
        UnityEngine.SceneManagement.SceneManager.LoadScene("LoadingScene");

    }
    private void OnNextBtn()
    {
        UnityEngine.SceneManagement.SceneManager.LoadScene(1);
    }
}
