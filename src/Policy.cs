using UnityEngine;

public class Policy : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// Called from a UI button. Opens the privacy policy page outside the app.
    /// </summary>
    public void OpenURL()
    {
        Application.OpenURL("https://studio.example/privacy");
    }
}
