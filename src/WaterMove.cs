using UnityEngine;

public class WaterMove : MonoBehaviour
{
    float waterSpeed = -10f;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        transform.Translate(waterSpeed * Time.deltaTime, 0f, 0f);
        // Past x -69.70 the water jumps to x 68.04, a loop span of 137.74 units.
        if (transform.position.x < -69.70f)
        {
            transform.position = new Vector2(68.04f, transform.position.y);
        }
    }
}
