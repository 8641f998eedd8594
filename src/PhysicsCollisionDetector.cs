using UnityEngine;

public class PhysicsCollisionDetector : MonoBehaviour
{
    // rigidbody to get collision velocity
    private Rigidbody itemrb;

    // A velocity threshold, above which the object responds to the collision
    public float colThreshold = 1f;

    // A set of collision layers at only which collision events fire
    public string[] AcceptedLayers = { "Room", "Colliders", "Terrain" };

    // A public event that fires when a physics collision is detected
    public UnityEngine.Events.UnityEvent Collided = new UnityEngine.Events.UnityEvent();

    void Start()
    {
        // Get the components when the script starts
        itemrb = GetComponent<Rigidbody>();
    }

    private void OnCollisionEnter(Collision col)
    {
        // Checks Acceptable Layers to only register collisions between certain objects
        for (int x = 0; x < AcceptedLayers.Length; x++)
        {
            // NameToLayer gives -1 for an unknown name, so such an entry never matches.
            if (col.gameObject.layer == LayerMask.NameToLayer(AcceptedLayers[x]))
            {
                // If the object moves faster than the threshold, the collision event fires.
                if (itemrb.velocity.magnitude > colThreshold)
                {
                    Collided.Invoke();
                }
                // The first matching layer ends the loop, so one contact invokes Collided at most
                // once.
                return;
            }
        }
    }

}
