/*
 * Scrolls the material's main texture sideways, starts two named particle systems drawn at sorting
 * order 50, and puts the texture offset back on disable.
 */
using UnityEngine;
public class bgScrollling:MonoBehaviour
{
    public float speed;
    private Vector2 savedOffset;
    void Start()
    {
        savedOffset = GetComponent<Renderer>().sharedMaterial.GetTextureOffset("_MainTex");
        GameObject.Find("collision").GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingOrder = 50;
        GameObject.Find("collision").GetComponent<ParticleSystem>().Play();
        GameObject.Find("partical1").GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingOrder = 50;
        GameObject.Find("partical1").GetComponent<ParticleSystem>().Play();

    }
    void Update()
    {
        // Repeat wraps the offset into the range 0 to 1: with speed 0.2, at 7 s the offset is 1.4,
        // which wraps to 0.4.
        float x1 = Mathf.Repeat(Time.time * speed, 1);
        Debug.Log("X1 :"+x1);
        Vector2 offset1 = new Vector2(x1, 0);
        GetComponent<Renderer>().sharedMaterial.SetTextureOffset("_MainTex", offset1);
    }
    void OnDisable()
    {
        // Changes to the shared material reach every renderer using it, so the starting offset is
        // restored here.
        GetComponent<Renderer>().sharedMaterial.SetTextureOffset("_MainTex", savedOffset);
    }
}
