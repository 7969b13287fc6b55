/*
 * Makes the attached sprite blink while enabled. Each coroutine pass hides the sprite for a random
 * 0 to 1 second, shows it for another random 0 to 1 second, then starts itself again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BlinkEffect: MonoBehaviour
{
    private float time;

    // Use this for initialization
    void Start()
    {
    }
    void OnEnable()
    {
        StartCoroutine(blinkEffect());
        
    }

    // Update is called once per frame
    void Update()
    {


    }
    IEnumerator blinkEffect()
    {
        gameObject.GetComponent<SpriteRenderer>().color = new Color(1,1,1,0);
        time = Random.Range(0f, 1.0f);
        yield return new WaitForSeconds(time);
        gameObject.GetComponent<SpriteRenderer>().color = new Color(1,1,1,1);
        time = Random.Range(0f, 1.0f);
        yield return new WaitForSeconds(time);
        // Restarting the coroutine keeps the blink going until the object is disabled, which stops
        // its coroutines; OnEnable starts it again later.
        StartCoroutine(blinkEffect());
    }
}
