/*
 * Stops a looping particle effect and its children effectDuration seconds after each enable, also
 * disabling any CFX_Demo_Translate on the object.
 */
using UnityEngine;

[RequireComponent(typeof(ParticleSystem))]
public class CFX_AutoStopLoopedEffect : MonoBehaviour
{
    /// <summary>
    /// Delay to auto stop looped effect.
    /// </summary>
    public float effectDuration = 2.5f;

    private float m_progress;

    private void OnEnable()
    {
        // Reset on every enable, so a reused object counts down from the full delay again.
        m_progress = effectDuration;
    }

    private void Update()
    {
        // After the countdown crosses zero this guard stays false, so Stop runs once per enable.
        if (m_progress > 0.0f)
        {
            m_progress -= Time.deltaTime;

            if (m_progress <= 0.0f)
            {
                GetComponent<ParticleSystem>().Stop(true);

                CFX_Demo_Translate lTranslateComponent = gameObject.GetComponent<CFX_Demo_Translate>();
                if (lTranslateComponent != null)
                    lTranslateComponent.enabled = false;
            }
        }
    }
}
