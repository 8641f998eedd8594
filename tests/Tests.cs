/*
 * Each test but the last feeds text lines and arguments to Example.Main and compares the lines it
 * prints; the last builds a TriggerCounter alone and records which thresholds fire. Run swaps the
 * process-wide Console input and output on every call, so the tests rely on no earlier call's
 * streams.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

public class Tests
{
    // The lines the program prints for this input
    private static string[] Run(string input, params string[] args)
    {
        StringWriter output = new StringWriter();
        Console.SetIn(new StringReader(input));
        Console.SetOut(output);
        Example.Main(args);
        // Splitting on Environment.NewLine with RemoveEmptyEntries drops the empty piece after the
        // final newline.
        return output.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
    }

    [Fact]
    public void ContactFiresCollidedOnlyOnAnAcceptedLayerAboveTheThreshold()
    {
        // Water is not in the layer table, so Example sends layer 0; the test expects no output
        // from it, nor from Terrain at speed 1.
        Assert.Equal(new[] { "Collided" }, Run("Terrain 2.5\nTerrain 1\nWater 5\n"));
    }

    [Fact]
    public void ThresholdFiresOnceOnTheContactThatReachesIt()
    {
        // The second contact reaches threshold 2, printing after its Collided line; the third
        // contact must not print it again.
        Assert.Equal(new[] { "Collided", "Collided", "Threshold 2 reached", "Collided" },
            Run("Room 2\nRoom 2\nRoom 2\n", "2"));
    }

    [Fact]
    public void OffDropsCountsAndResetRestartsFromZeroReArmed()
    {
        Assert.Equal(new[] { "Collided", "Threshold 1 reached", "Collided", "Collided", "Threshold 1 reached",
            "Collided", "Threshold 2 reached" }, Run("Room 2\noff\nRoom 2\nreset\nRoom 2\nRoom 2\n", "1", "2"));
    }

    [Fact]
    public void LargeAmountFiresSeveralInOrderAndNegativeOneLowersWithoutReArming()
    {
        List<int> fired = new List<int>();
        // Made without Main, so no Awake or Start is sent to this counter.
        TriggerCounter counter = new GameObject().AddComponent<TriggerCounter>();
        counter.thresholds = Array.ConvertAll(new[] { 3, 1, 6 }, value =>
        {
            ThresholdEvent threshold = new ThresholdEvent { threshold = value };
            threshold.OnThresholdReached.AddListener(() => fired.Add(value));
            return threshold;
        });
        counter.IncreaseCount(5);
        counter.IncreaseCount(-4);
        counter.IncreaseCount(2);
        // Adding 5 passes thresholds 3 and 1, expected in array order; 6 is never reached, and the
        // later -4 and +2 add no calls.
        Assert.Equal(new[] { 3, 1 }, fired);
    }
}
