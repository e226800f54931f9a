using UnityEngine;

public class bulletControl : MonoBehaviour
{
    public int bulletForceMultiplier;
    // Start is called before the first frame update
    void Start()
    {
        // Pushes once on spawn along the facing direction; with a multiplier of zero the
        // projectile gets no push.
        GetComponent<Rigidbody>().AddForce(transform.forward * bulletForceMultiplier);
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    
}
