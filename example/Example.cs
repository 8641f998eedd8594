// The program's start: it does the Unity engine's part for the scripts in src/.
using System;
using System.Globalization;
using UnityEngine;

public class Example
{
    public static void Main(string[] args)
    {
        // Each name's index is its layer number, so Room is 1, Colliders 2 and Terrain 3;
        // NameToLayer gives -1 for any other name.
        LayerMask.layers = new[] { "Default", "Room", "Colliders", "Terrain" };
        GameObject item = new GameObject();
        Rigidbody itemrb = item.AddComponent<Rigidbody>();
        PhysicsCollisionDetector detector = item.AddComponent<PhysicsCollisionDetector>();
        TriggerCounter counter = item.AddComponent<TriggerCounter>();

        // Wired as a scene would
        counter.thresholds = Array.ConvertAll(args, arg =>
        {
            // One threshold per program argument; int.Parse throws on an argument that is not a
            // whole number.
            ThresholdEvent threshold = new ThresholdEvent { threshold = int.Parse(arg) };
            threshold.OnThresholdReached.AddListener(() => Console.WriteLine($"Threshold {arg} reached"));
            return threshold;
        });
        detector.Collided.AddListener(() =>
        {
            Console.WriteLine("Collided");
            counter.IncreaseCount();
        });
        // Listeners are wired first; Awake and Start then reach the components in the order they
        // were added.
        item.SendMessage("Awake");
        item.SendMessage("Start");

        string line;
        while ((line = Console.ReadLine()) != null)
        {
            string[] words = line.Split(' ');
            // Exact lines reset and off come first; any other line not exactly two words is
            // ignored.
            if (line == "reset") counter.OnResetCounter.Invoke();
            else if (line == "off") counter.OnTurnOffCounter.Invoke();
            else if (words.Length == 2)
            {
                // Only x is set, so the magnitude is its absolute value: Terrain -2.5 gives 2.5;
                // the invariant culture reads the dot as the decimal point in any locale.
                itemrb.velocity = new Vector3 { x = float.Parse(words[1], CultureInfo.InvariantCulture) };
                // A name not in the table falls to layer 0, Default
                int layer = Math.Max(0, LayerMask.NameToLayer(words[0]));
                item.SendMessage("OnCollisionEnter", new Collision { gameObject = new GameObject { layer = layer } });
            }
        }
    }
}
