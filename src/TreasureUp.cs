using UnityEngine;


public class TreasureUp : MonoBehaviour
{
    /// <summary>
    /// The chest rises at this many units per second.
    /// </summary>
    public float ChestSpeed = 1.2f;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        transform.Translate(0f, ChestSpeed * Time.deltaTime, 0f);
    }
}
