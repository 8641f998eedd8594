using UnityEngine;
using UnityEngine.Events;

[System.Serializable]
public class ThresholdEvent
{
    public int threshold = 1; // Threshold for the event to trigger
    public UnityEvent OnThresholdReached = new UnityEvent();

    [HideInInspector] public bool triggered = false; // Track if the event has triggered
}

public class TriggerCounter : MonoBehaviour
{
    public UnityEvent OnResetCounter = new UnityEvent();
    public UnityEvent OnTurnOffCounter = new UnityEvent();
    public ThresholdEvent[] thresholds;

    private int currentCount = 0; // Current count value
    private bool isActive = true; // Should be active by default

    public void IncreaseCount()
    {
        IncreaseCount(1);
    }

    public void IncreaseCount(int amount)
    {
        // Counts arriving while off are dropped, not saved.
        if (!isActive) return;

        currentCount += amount;

        // Check thresholds and trigger events
        foreach (ThresholdEvent threshold in thresholds)
        {
            // Each threshold fires at most once until ResetCounter; one large amount can fire
            // several in a single call, in array order. A negative amount lowers the count but
            // never clears a triggered flag.
            if (!threshold.triggered && currentCount >= threshold.threshold)
            {
                threshold.triggered = true; // Mark as triggered
                threshold.OnThresholdReached.Invoke(); // Invoke the event
            }
        }
    }

    public void ResetCounter()
    {
        currentCount = 0; // Reset count to zero
        foreach (ThresholdEvent threshold in thresholds)
        {
            threshold.triggered = false; // Reset triggered status
        }

        // Resetting also reactivates a counter that was turned off.
        isActive = true;
    }

    public void TurnOffCounter()
    {
        isActive = false;
    }

    // Add listeners to the OnResetCounter and OnTurnOffCounter events
    private void Awake()
    {
        OnResetCounter.AddListener(ResetCounter);
        OnTurnOffCounter.AddListener(TurnOffCounter);
    }
}
