/*
 * Shakes a transform's local position around where it rested when this component was enabled, for
 * a set time, then snaps it back and disables itself. StartShaking enables the component, which
 * triggers OnEnable to record the rest position if it was disabled.
 */
using UnityEngine;

public class ShakeTransform : MonoBehaviour
{
    public Transform overrideTarget;
    public float shakeDuration;
    public float shakeMagnitude = 0.7f;
    public float shakeInterval = 0.25f;
    [Range(0.01f, 1f)]
    public float lerpFactor = 0.5f;
    private Vector3 originalPos;
    private Transform cachedTransform;
    private Vector3 targetPos;
    private float intervalTimer;

    private void Awake()
    {
        cachedTransform = transform;
    }

    private void OnEnable()
    {
        if (overrideTarget)
        {
            cachedTransform = overrideTarget;
        }
        else
        {
            cachedTransform = transform;
        }
        originalPos = cachedTransform.localPosition;
    }

    public void StartShaking(float timeToShake)
    {
        shakeDuration = timeToShake;
        enabled = true;
        // Starting at the interval, not past it, keeps Update from replacing the point picked just
        // below.
        intervalTimer = shakeInterval;
        UpdateTargetPosition();
    }


    private void UpdateTargetPosition()
    {
        targetPos = originalPos + Random.insideUnitSphere * shakeMagnitude;
    }

    private void Update()
    {
        if (shakeDuration > 0)
        {
            // Strictly greater, so a new point is chosen only after more than shakeInterval
            // seconds have built up.
            if (intervalTimer > shakeInterval)
            {
                UpdateTargetPosition();
                intervalTimer = 0f;
            }
            // Each frame closes a fixed fraction of the gap: at 0.5, a gap of 1 unit becomes 0.5,
            // then 0.25.
            cachedTransform.localPosition = Vector3.Lerp(cachedTransform.localPosition, targetPos, lerpFactor);
            shakeDuration -= Time.deltaTime;
            intervalTimer += Time.deltaTime;
        }
        else
        {
            // Clears the overshoot left by subtracting deltaTime, restores the rest position, and
            // stops Update until the next StartShaking.
            shakeDuration = 0f;
            cachedTransform.localPosition = originalPos;
            enabled = false;
        }
    }
}
