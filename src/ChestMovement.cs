using UnityEngine;

public class ChestMovement : MonoBehaviour
{
    public float ChestSpeed=0.8f; public float ChestSpeed2=4;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Moves right at ChestSpeed and sinks at ChestSpeed2 per second, at 0.8 and 4 by default.
        transform.Translate(ChestSpeed*Time.deltaTime,-ChestSpeed2*Time.deltaTime,0);
    }
}
