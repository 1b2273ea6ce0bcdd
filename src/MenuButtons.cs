/*
 * Button handlers that each switch to one fixed scene by name, replacing the current scene. The E
 * and N handlers for the same level number open different scenes. These names must match the scene
 * names PlayerMove checks when it stores a level result.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MenuButtons : MonoBehaviour
{
    public void Home()
    {
        SceneManager.LoadScene("Menu");
    }
    public void TreasureSelectMenu()
    {
        SceneManager.LoadScene("TreasureSelect");
    }
    public void Treasure1E()
    {
        SceneManager.LoadScene("TreasureHunt");
    }
    public void Treasure2E()
    {
        SceneManager.LoadScene("TreasureChest2");
    }
    public void Treasure3E()
    {
        SceneManager.LoadScene("TreasureChest3");
    }
    public void Treasure4E()
    {
        SceneManager.LoadScene("TreasureChest4");
    }
    public void Treasure1N()
    {
        SceneManager.LoadScene("TreasureHunt_1");
    }
    public void Treasure2N()
    {
        SceneManager.LoadScene("TreasureChest_2");
    }
    public void Treasure3N()
    {
        SceneManager.LoadScene("TreasureChest_3");
    }
    public void Treasure4N()
    {
        SceneManager.LoadScene("TreasureChest_4");
    }
    /// <summary>
    /// Reloads whichever scene is active by its own name, so the level restarts with its objects
    /// set up again.
    /// </summary>
    public void Replay()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }
    public void Fish()
    {
        SceneManager.LoadScene("FishCatchSelect");
    }
}
