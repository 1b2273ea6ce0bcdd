using UnityEngine;

public class FishSpawnTreasure : MonoBehaviour
{
    float fishSpeed = -15f;
    // Start is called before the first frame update
    void Start()
    {

    }
    /// <summary>
    /// A tapped fish speeds leftward until it wraps, which resets its speed.
    /// </summary>
    public void SpeedUpFish()
    {
        fishSpeed = -100f;
    }
    // Update is called once per frame
    void Update()
    {
        transform.Translate(fishSpeed * Time.deltaTime, 0f, 0f);
        // A wrapped fish reappears at x 260.2 with a random height from -8 to 11.
        if(transform.position.x < -24.43464f)
        {
            float randY = Random.Range(-8f, 11f);
            fishSpeed = -15f;
            transform.position = new Vector2(260.2f, randY);
        }
    }
}
