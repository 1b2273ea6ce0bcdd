using UnityEngine;

public class Fish : MonoBehaviour
{
    public float smokeSpeed=5;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Moves along local x only, at smokeSpeed units per second, never stopping.
        transform.Translate(smokeSpeed*Time.deltaTime,0,0);
    }
}
