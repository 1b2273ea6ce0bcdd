/*
 * Reads a saved game record when the scene starts, shows the two best values in the text fields,
 * and, when a difficulty button is pressed, writes the record back with the chosen difficulty
 * before loading the play scene. Load and Save move the same set of fields to and from
 * GameInfoData in one binary file under the persistent data path, so Save rewrites the level
 * scores that Load read; with no file, the field initializers are what get saved. A nested binder
 * lets the file's deserialization resolve GameInfoData and rejects any other type name.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class FishCatchSelect : MonoBehaviour
{
    private int difficultySettings = 1;
    public Text bestEText, bestNText;
    private float bestE, bestN;
    /// <summary>
    /// Level scores are not changed here; they are kept so Save writes back what Load read, and
    /// they stay at 5 when no save exists.
    /// </summary>
    private int e1 = 5, n1 = 5, e2 = 5, n2 = 5, e3 = 5, n3 = 5, e4 = 5, n4 = 5;
    void Awake() {
        // Awake runs before Start, so the text fields show the loaded values.
        Load();
    }
    // Start is called before the first frame update
    void Start()
    {
        bestEText.text = "" + bestE;
        bestNText.text = "" + bestN;
    }

    // Update is called once per frame
    void Update()
    {
        
    }


    public void Home() {
	    // Load Home "Menu".
	    SceneManager.LoadScene("Menu");
        
    }
    public void FishEasy() {
        difficultySettings=1;
        // Saving before the scene change puts the new difficulty on disk first.
        Save();
        SceneManager.LoadScene("Play");
        
    }
    public void FishNormal() {
        difficultySettings=2;
        Save();
        SceneManager.LoadScene("Play");
        
    }
    public void Load ()
    {
        if (File.Exists(Application.persistentDataPath +
            "/GameInfo.dat"))
        {
            BinaryFormatter bf = new BinaryFormatter ();
            // Any type name other than GameInfoData's full name makes Deserialize throw a
            // SerializationException.
            bf.Binder = new GameInfoDataBinder ();
            using FileStream file = File.Open
                (Application.persistentDataPath + "/GameInfo.dat",
                    FileMode.Open);
            GameInfoData gameInfoData = (
                GameInfoData)bf.Deserialize(file);
            file.Close();
            bestE = gameInfoData.BestE;
            bestN = gameInfoData.BestN;
            difficultySettings=gameInfoData.DifficultySettings;
            e1=gameInfoData.SavedLevel1EasyScore; n1=gameInfoData.SavedLevel1NormalScore;
            e2=gameInfoData.SavedLevel2EasyScore; n2=gameInfoData.SavedLevel2NormalScore;
            e3=gameInfoData.SavedLevel3EasyScore; n3=gameInfoData.SavedLevel3NormalScore;
            e4=gameInfoData.SavedLevel4EasyScore; n4=gameInfoData.SavedLevel4NormalScore;
        }
    }
    public void Save(){
      BinaryFormatter bf = new
          BinaryFormatter ();
        // File.Create replaces any existing save, so every field must be set below.
        FileStream file =
          File.Create (Application.persistentDataPath +
              "/GameInfo.dat");
        GameInfoData gameInfoData = new
            GameInfoData ();
        gameInfoData.DifficultySettings=difficultySettings;
        gameInfoData.BestE = bestE;
        gameInfoData.BestN = bestN;
        gameInfoData.SavedLevel1EasyScore=e1; 
        gameInfoData.SavedLevel1NormalScore=n1;
        gameInfoData.SavedLevel2EasyScore=e2; 
        gameInfoData.SavedLevel2NormalScore=n2;
        gameInfoData.SavedLevel3EasyScore=e3; 
        gameInfoData.SavedLevel3NormalScore=n3;
        gameInfoData.SavedLevel4EasyScore=e4; 
        gameInfoData.SavedLevel4NormalScore=n4;
        bf.Serialize (file, gameInfoData);
        file.Close ();
    }

    private sealed class GameInfoDataBinder : SerializationBinder
    {
        public override Type BindToType(string assemblyName, string typeName)
        {
            // Only the full type name is compared; the assembly name is ignored.
            if (typeName == typeof(GameInfoData).FullName)
            {
                return typeof(GameInfoData);
            }
            throw new SerializationException("Unexpected type in save file: " + typeName);
        }
    }
}
