using UnityEngine;

/// <summary>
/// Scrolls a menu bubble upward and wraps it back to the bottom.
/// </summary>
public class MenuBubbles : MonoBehaviour
{
    public float bSpeed;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        transform.Translate(0f, bSpeed * Time.deltaTime, 0f);
        // Past y 14 the bubble jumps to y -16, keeping x, so it loops forever.
        if (transform.position.y > 14)
        {
            transform.position = new Vector2(transform.position.x, -16f);
        }
    }
}
