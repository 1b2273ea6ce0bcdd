using UnityEngine;

public class BubbleScript : MonoBehaviour
{
    public float smokeSpeed;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        transform.Translate(0,smokeSpeed*Time.deltaTime, 0);
        // A bubble above y 25 jumps back to y 6 at the same x, so it loops upward.
        if(transform.position.y > 25) {
            transform.position=new Vector2(transform.position.x,6);
        }
    }
}
