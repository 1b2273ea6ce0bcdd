/*
 * Runs one treasure level. The object this is attached to moves right at a set speed while the
 * player taps chests and fish on screen. Each tapped chest lowers a count that starts at 5. On
 * reaching the end position, the result panel opens, 5 minus the count stars are shown, and the
 * count is saved for the current scene if it is lower than the stored one. Fish taps only speed a
 * fish up. Start loads the whole save record first, because Save rewrites every field of the file.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;

public class PlayerMove : MonoBehaviour
{
    /// <summary>
    /// This is the speed in world units per second along x. Update sets it to 0 at the end
    /// position, which stops movement for good.
    /// </summary>
    public float playerMover = 5f;
    /// <summary>
    /// This counts chests still untapped, from 5 down to 0. Lower is better, and this value is what
    /// gets saved and starred.
    /// </summary>
    int chestCount = 5;
    public Text chestCountText;

    /// <summary>
    /// This class never changes it. It is read in Load only so that Save writes the stored value
    /// back unchanged.
    /// </summary>
    int difficultySettings = 1;
    public GameObject panelDisplay;

    /// <summary>
    /// There is one stored count per level scene, each matched to a scene name in Update. Each
    /// stays 5 until Load replaces it.
    /// </summary>
    int e1 = 5;
    int n1 = 5;
    int e2 = 5;
    int n2 = 5;
    int e3 = 5;
    int n3 = 5;
    int e4 = 5;
    int n4 = 5;

    public GameObject star1;
    public GameObject star2;
    public GameObject star3;
    public GameObject star4;
    public GameObject star5;

    public GameObject bubbleTreasure;

    /// <summary>
    /// These twelve fish references are each paired in Update with one collider name. A tap on that
    /// name calls SpeedUpFish on that fish.
    /// </summary>
    public FishSpawnTreasure accessFishSpawnTreasureY;
    public FishSpawnTreasure accessFishSpawnTreasureG;
    public FishSpawnTreasure accessFishSpawnTreasureGR;
    public FishSpawnTreasure accessFishSpawnTreasureR;
    public FishSpawnTreasure accessFishSpawnTreasureO;
    public FishSpawnTreasure accessFishSpawnTreasureP;
    public FishSpawnTreasure accessFishSpawnTreasureY2;
    public FishSpawnTreasure accessFishSpawnTreasureG2;
    public FishSpawnTreasure accessFishSpawnTreasureGR2;
    public FishSpawnTreasure accessFishSpawnTreasureR2;
    public FishSpawnTreasure accessFishSpawnTreasureO2;
    public FishSpawnTreasure accessFishSpawnTreasureP2;

    /// <summary>
    /// Like difficultySettings, these are carried from Load to Save unchanged.
    /// </summary>
    float bestE;
    float bestN;

    public AudioClip fishTapSound;
    public AudioClip bubbleSound;

    public AudioSource EffectsSource;
    // Start is called before the first frame update
    void Start()
    {
        // Load must run before any Save. Otherwise the rewrite would reset every other level's
        // stored count to 5.
        Load();
        chestCountText.text = "" + chestCount;
        // Replaces any Inspector assignment with the AudioSource on this same GameObject, which
        // the tap sounds then play through.
        EffectsSource = GetComponent<AudioSource>();
    }
    
    // Update is called once per frame
    void Update()
    {
        transform.Translate(playerMover * Time.deltaTime, 0f, 0f);
        // Once x passes 217.1 this block runs on every frame, because movement has stopped there.
        // The strict less-than checks make Save write only when the count beats the stored value.
        // After that save the stored value equals the count, so later frames skip it.
        if (transform.position.x >= 217.100f)
        {
            playerMover = 0f;
            panelDisplay.SetActive(true);
            // The active scene name selects the slot. For example, finishing TreasureChest_2 with
            // 1 chest left when n2 is 3 sets n2 to 1 and saves, while finishing with 4 left writes
            // nothing. A scene not listed here still shows the panel and stars but saves nothing.
            if (SceneManager.GetActiveScene().name == "TreasureHunt")
            {
                if (chestCount < e1)
                {
                    e1 = chestCount;
                    Save();
                }
            }
            else if (SceneManager.GetActiveScene().name == "TreasureHunt_1")
            {
                if (chestCount < n1)
                {
                    n1 = chestCount;
                    Save();
                }
            }
            else if (SceneManager.GetActiveScene().name == "TreasureChest2")
            {
                if (chestCount < e2)
                {
                    e2 = chestCount;
                    Save();
                }
            }
            else if (SceneManager.GetActiveScene().name == "TreasureChest_2")
            {
                if (chestCount < n2)
                {
                    n2 = chestCount;
                    Save();
                }
            }
            else if (SceneManager.GetActiveScene().name == "TreasureChest3")
            {
                if (chestCount < e3)
                {
                    e3 = chestCount;
                    Save();
                }
            }
            else if (SceneManager.GetActiveScene().name == "TreasureChest_3")
            {
                if (chestCount < n3)
                {
                    n3 = chestCount;
                    Save();
                }
            }
            else if (SceneManager.GetActiveScene().name == "TreasureChest4")
            {
                if (chestCount < e4)
                {
                    e4 = chestCount;
                    Save();
                }
            }
            else if (SceneManager.GetActiveScene().name == "TreasureChest_4")
            {
                if (chestCount < n4)
                {
                    n4 = chestCount;
                    Save();
                }
            }

            // Uses the same mapping as the menu rows: 5 minus chestCount stars. For example,
            // chestCount 2 lights star1 to star3.
            if (chestCount == 5)
            {
                star1.SetActive(false);
                star2.SetActive(false);
                star3.SetActive(false);
                star4.SetActive(false);
                star5.SetActive(false);

            }
            else if (chestCount == 4)
            {
                star1.SetActive(true);
                star2.SetActive(false);
                star3.SetActive(false);
                star4.SetActive(false);
                star5.SetActive(false);
            }
            else if (chestCount == 3)
            {
                star1.SetActive(true);
                star2.SetActive(true);
                star3.SetActive(false);
                star4.SetActive(false);
                star5.SetActive(false);
            }
            else if (chestCount == 2)
            {
                star1.SetActive(true);
                star2.SetActive(true);
                star3.SetActive(true);
                star4.SetActive(false);
                star5.SetActive(false);
            }
            else if (chestCount == 1)
            {
                star1.SetActive(true);
                star2.SetActive(true);
                star3.SetActive(true);
                star4.SetActive(true);
                star5.SetActive(false);
            }
            else if (chestCount == 0)
            {
                star1.SetActive(true);
                star2.SetActive(true);
                star3.SetActive(true);
                star4.SetActive(true);
                star5.SetActive(true);
            }
        }
        // Only the first touch is handled, and only on the frame it begins, so a held finger
        // counts once.
        if(Input.touchCount > 0)
        {
            if(Input.GetTouch(0).phase == TouchPhase.Began)
            {
                // A zero-length ray from the touch's world point returns the 2D collider lying
                // under that point, if there is one.
                RaycastHit2D touch = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position), Vector2.zero);
                if(touch.collider != null)
                {
                    // Matching is by the hit collider's name, so renaming a chest or fish object
                    // in the scene stops its tap from registering.
                    string tc = touch.collider.name;
                    if(tc == "Treasure")
                    {
                        EffectsSource.PlayOneShot(bubbleSound, 1);
                        chestCount--;

                        chestCountText.text = "" + chestCount;
                        // The clamp runs before the end-position check reads chestCount on a later
                        // frame, so the saved and starred count never goes below 0.
                        if (chestCount <= 0)
                        {
                            chestCount = 0;
                        }
                        // The bubble is spawned at the chest's x and y with this object's
                        // rotation, before the chest is destroyed.
                        Instantiate(bubbleTreasure, new Vector2(touch.transform.gameObject.transform.position.x , touch.transform.gameObject.transform.position.y), transform.rotation);
                        // Destroying the chest removes its collider, so later taps cannot count
                        // the same chest again.
                        Destroy(touch.transform.gameObject);
                        
                    }
                    // These are separate if statements, but a collider has only one name, so at
                    // most one of them matches per tap.
                    if(tc == "GLeft")
                    {
                        EffectsSource.PlayOneShot(fishTapSound, 1);
                        accessFishSpawnTreasureG.SpeedUpFish();
                    }
                    if (tc == "OLeft")
                    {
                        EffectsSource.PlayOneShot(fishTapSound, 1);
                        accessFishSpawnTreasureO.SpeedUpFish();
                    }
                    if (tc == "GrLeft")
                    {
                        EffectsSource.PlayOneShot(fishTapSound, 1);
                        accessFishSpawnTreasureGR.SpeedUpFish();
                    }
                    if (tc == "RLeft")
                    {
                        EffectsSource.PlayOneShot(fishTapSound, 1);
                        accessFishSpawnTreasureR.SpeedUpFish();
                    }
                    if (tc == "PLeft")
                    {
                        EffectsSource.PlayOneShot(fishTapSound, 1);
                        accessFishSpawnTreasureP.SpeedUpFish();
                    }
                    if (tc == "YLeft")
                    {
                        EffectsSource.PlayOneShot(fishTapSound, 1);
                        accessFishSpawnTreasureY.SpeedUpFish();
                    }
                    if (tc == "LGrey")
                    {
                        EffectsSource.PlayOneShot(fishTapSound, 1);
                        accessFishSpawnTreasureG2.SpeedUpFish();
                    }
                    if (tc == "LOrange")
                    {
                        EffectsSource.PlayOneShot(fishTapSound, 1);
                        accessFishSpawnTreasureO2.SpeedUpFish();
                    }
                    if (tc == "LGreen")
                    {
                        EffectsSource.PlayOneShot(fishTapSound, 1);
                        accessFishSpawnTreasureGR2.SpeedUpFish();
                    }
                    if (tc == "LRed")
                    {
                        EffectsSource.PlayOneShot(fishTapSound, 1);
                        accessFishSpawnTreasureR2.SpeedUpFish();
                    }
                    if (tc == "LPurple")
                    {
                        EffectsSource.PlayOneShot(fishTapSound, 1);
                        accessFishSpawnTreasureP2.SpeedUpFish();
                    }
                    if (tc == "LYellow")
                    {
                        EffectsSource.PlayOneShot(fishTapSound, 1);
                        accessFishSpawnTreasureY2.SpeedUpFish();
                    }
                }
                
            }
        }
    }
    /// <summary>
    /// Rewrites the whole file from this object's fields, so any value not loaded first is replaced
    /// by its default. The record written here is what both Load methods read back.
    /// </summary>
    public void Save()
    {
        BinaryFormatter bF = new BinaryFormatter();
        // File.Create replaces any existing save file before the new record is serialized into it.
        FileStream fs = File.Create(Application.persistentDataPath + "/GameInfo.dat");

        GameInfoData data = new GameInfoData();
        data.DifficultySettings = difficultySettings;
        data.BestE = bestE;
        data.BestN = bestN;

        data.SavedLevel1EasyScore = e1;
        data.SavedLevel1NormalScore = n1;
        data.SavedLevel2EasyScore = e2;
        data.SavedLevel2NormalScore = n2;
        data.SavedLevel3EasyScore = e3;
        data.SavedLevel3NormalScore = n3;
        data.SavedLevel4EasyScore = e4;
        data.SavedLevel4NormalScore = n4;


        bF.Serialize(fs, data);
        fs.Close();
    }
    /// <summary>
    /// Works like the menu's Load, but also restores the difficulty and best fields so Save can
    /// write them back. If the file is missing, every field keeps its default.
    /// </summary>
    public void Load()
    {
        if (File.Exists(Application.persistentDataPath + "/GameInfo.dat"))
        {
            BinaryFormatter bF = new BinaryFormatter();
            bF.Binder = new GameInfoDataBinder();
            using FileStream fs = File.Open(Application.persistentDataPath + "/GameInfo.dat", FileMode.Open);
            GameInfoData data = (GameInfoData)bF.Deserialize(fs);
            fs.Close();

            difficultySettings = data.DifficultySettings;
            bestE = data.BestE;
            bestN = data.BestN;
            e1 = data.SavedLevel1EasyScore;
            n1 = data.SavedLevel1NormalScore;
            e2 = data.SavedLevel2EasyScore;
            n2 = data.SavedLevel2NormalScore;
            e3 = data.SavedLevel3EasyScore;
            n3 = data.SavedLevel3NormalScore;
            e4 = data.SavedLevel4EasyScore;
            n4 = data.SavedLevel4NormalScore;

        }
    }
}
