using UnityEngine;

public class FishBubbleUp : MonoBehaviour
{
    private float speedUp = 5;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Rises at 5 units per second, in local space, with no upper limit.
        transform.Translate(0,speedUp*Time.deltaTime,0);
    }
}
