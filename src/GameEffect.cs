/*
 * Detects shakes each frame by low-pass filtering the accelerometer and comparing the reading's
 * deviation from that average to a threshold. A shake plays a random clip from GameScript's sounds
 * through SoundPlayer, vibrates the device and starts a 1.5 second cooldown.
 */
using UnityEngine;

public class GameEffect : MonoBehaviour
{
    public static GameEffect Instance;
    private float delay;
    public float accelerometerUpdateInterval;
    public float lowPassKernelWidthInSeconds = 1.0f;
    public float shakeDetectionThreshold = 2.0f;
    private float lowPassFilterFactor;
    private Vector3 lowPassValue = Vector3.zero;
    private Vector3 acceleration;
    private Vector3 deltaAcceleration;


    private void Awake()
    {
        Instance = this;
        // Keeps the screen on while shaking.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
    }

    private void Start()
    {
        // Squared once so Update can compare against sqrMagnitude without a square root; the
        // default 2 becomes 4.
        shakeDetectionThreshold *= shakeDetectionThreshold;
        lowPassValue = Input.acceleration;
        // With interval 0.1 and width 1, each sample moves the average 10% toward the new reading;
        // Lerp clamps the factor to 0..1.
        lowPassFilterFactor = accelerometerUpdateInterval / lowPassKernelWidthInSeconds;
    }

    private void Update()
    {
        if (delay > 0)
            delay -= Time.deltaTime;

        // Not an else, so sampling resumes in the same frame the cooldown runs out.
        if (delay <= 0)
        {
            acceleration = Input.acceleration;
            lowPassValue = Vector3.Lerp(lowPassValue, acceleration, lowPassFilterFactor);
            deltaAcceleration = acceleration - lowPassValue;

            if (deltaAcceleration.sqrMagnitude >= shakeDetectionThreshold)
            {
                SoundPlayer.Instance.PlaySound(GameScript.Instance.sounds[Random.Range(0, GameScript.Instance.sounds.Length)]);
                Handheld.Vibrate();
                delay = 1.5f;
            }
        }
    }
}
