/*
 * Runs a tap-the-fish level game. A repeating timer spawns random fish prefabs at a fixed x and a
 * random y. Each touch that hits a fish clone adds one to that color's counter, swaps the fish for
 * a matching bubble and calls LevelCheck. LevelCheck compares the six counters with the levelColor
 * targets that LevelSelectF set for the current levelSelect and its random variant, then advances
 * the level, shows a loss panel or shows a win panel. Easy (difficulty 1) accepts counts at or
 * above each target, while Normal (difficulty 2) needs exact counts and fails on any overshoot.
 * Load runs in Awake so saved difficulty and best scores are in place before Start sets up level
 * 1, and Save writes them back whenever a level result ties or beats the best for the active
 * difficulty.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;
using UnityEngine.UI;

public class FishSpawn : MonoBehaviour
{
    /// <summary>
    /// Checked by FallingN before every spawn. It defaults to false, so fish keep appearing unless
    /// it is set to true.
    /// </summary>
    bool gameOver;
    /// <summary>
    /// BigLevel shows the current goal with one color per line and is blanked by ClearText two
    /// seconds after each LevelSelectF call. SmallLevel keeps a one-line copy of the same goal,
    /// prefixed with the level number, and is left alone.
    /// </summary>
    public Text BigLevel;
    public Text SmallLevel;
    /// <summary>
    /// On-screen tallies for each color. Update rewrites all six from the count fields every frame,
    /// so they show zero again as soon as LevelCheck resets the counts.
    /// </summary>
    public Text greenText;
    public Text greyText;
    public Text redText;
    public Text orangeText;
    public Text purpleText;
    public Text yellowText;
    int scoreEasy;
    int scoreNormal;
    /// <summary>
    /// Variant of the current level picked by LevelSelectF: 1 or 2 on levels 2, 3, 6, 7 and 10, 1
    /// to 3 on level 4, and fixed at 1 on levels 1, 5, 8 and 9. LevelCheck branches on it, so it
    /// has to agree with the targets LevelSelectF set. It is a float but only ever receives whole
    /// numbers, so the == tests on it compare exactly.
    /// </summary>
    public float randomLevel;
    /// <summary>
    /// Visible world height and width of the main orthographic camera, filled in by Start.
    /// </summary>
    float height, width;

    /// <summary>
    /// Current level, 1 to 10. LevelCheck raises it by one each time a goal is met, and
    /// LevelSelectF reads it to choose the next goal.
    /// </summary>
    int levelSelect = 1;
    /// <summary>
    /// 1 selects Easy rules and bestEasy, 2 selects Normal rules and bestNormal. Load overwrites it
    /// from the save file before Start runs, so the initializer only applies when no file exists.
    /// </summary>
    int difficulty = 1;
    /// <summary>
    /// Seconds between fish spawns. StartFish reads it once when it sets up InvokeRepeating, so
    /// changing it later does not alter the running interval.
    /// </summary>
    float fallingTimer = 2f;


    /// <summary>
    /// Fish prefabs indexed 0 to 5 by FallingN, so at least six must be assigned. Update only
    /// counts instances named RedFish(Clone), YellowFish(Clone), GreenFish(Clone), GreyFish(Clone),
    /// PurpleFish(Clone) or OrangeFish(Clone), which requires the prefabs to carry those base
    /// names.
    /// </summary>
    public GameObject[] fish;
    /// <summary>
    /// Fish of each color tapped during the current level. Update adds one per hit, LevelCheck
    /// compares them with the levelColor targets, and every level pass zeroes all six.
    /// </summary>
    public int redFishCount;
    public int greyFishCount;
    public int orangeFishCount;
    public int greenFishCount;
    public int yellowFishCount;
    public int purpleFishCount;

    /// <summary>
    /// Required count of each color for the current level. LevelSelectF zeroes all six before
    /// setting only the colors in the chosen goal, so a color left at 0 is not part of the goal and
    /// LevelCheck does not test it.
    /// </summary>
    int levelColorGreen;
    int levelColorRed;
    int levelColorGrey;
    int levelColorPurple;
    int levelColorYellow;
    int levelColorOrange;



    /// <summary>
    /// Shown by LevelCheck when a count in Normal mode goes past its target.
    /// </summary>
    public GameObject panelDisplay;
    /// <summary>
    /// Shown when level 10's goal is met, in either difficulty.
    /// </summary>
    public GameObject panelDisplayWinner;
    /// <summary>
    /// Result of the latest level event. It is the number of the level just passed, or one less
    /// than the current level on a Normal failure, so failing level 1 records 0.
    /// </summary>
    float score;

    /// <summary>
    /// Bubble prefabs placed where a tapped fish was. Update uses bigBubble for red, bigBubbleY for
    /// yellow, bigBubbleGR for green, bigBubbleG for grey, bigBubbleP for purple and bigBubbleO for
    /// orange.
    /// </summary>
    public GameObject bigBubble;
    public GameObject bigBubbleO;
    public GameObject bigBubbleP;
    public GameObject bigBubbleG;
    public GameObject bigBubbleGR;
    public GameObject bigBubbleY;

    /// <summary>
    /// Highest score reached in each difficulty. Load restores them, and LevelCheck raises one and
    /// calls Save when a score ties or beats it.
    /// </summary>
    float bestEasy;
    float bestNormal;

    /// <summary>
    /// AudioSource on this object, fetched in Start. Update and LevelSelectF play clips through it,
    /// so it has to be assigned before the first LevelSelectF call.
    /// </summary>
    AudioSource AudioS;
    /// <summary>
    /// Goal announcements played by LevelSelectF, one per level and variant. A VariantOne,
    /// VariantTwo or VariantThree clip goes with randomLevel 1, 2 or 3 of that level.
    /// </summary>
    public AudioClip levelOneSound;
    public AudioClip levelTwoVariantOneSound;
    public AudioClip levelTwoVariantTwoSound;
    public AudioClip levelThreeVariantOneSound;
    public AudioClip levelThreeVariantTwoSound;
    public AudioClip levelFourVariantOneSound;
    public AudioClip levelFourVariantTwoSound;
    public AudioClip levelFourVariantThreeSound;
    public AudioClip levelFiveSound;
    public AudioClip levelSixVariantOneSound;
    public AudioClip levelSixVariantTwoSound;
    public AudioClip levelSevenVariantOneSound;
    public AudioClip levelSevenVariantTwoSound;
    public AudioClip levelEightSound;
    public AudioClip levelNineSound;
    public AudioClip levelTenVariantOneSound;
    public AudioClip levelTenVariantTwoSound;

    /// <summary>
    /// Played on every tap that hits a counted fish.
    /// </summary>
    public AudioClip bubblePSound;

    /// <summary>
    /// Start at 5 and are round-tripped through the save file by Save and Load. When no file exists
    /// they keep these defaults.
    /// </summary>
    int e1 = 5;
    int n1 = 5;
    int e2 = 5;
    int n2 = 5;
    int e3 = 5;
    int n3 = 5;
    int e4 = 5;
    int n4 = 5;


    /// <summary>
    /// Load runs here because Awake precedes Start, so difficulty and the best scores from disk are
    /// set before the first goal is chosen.
    /// </summary>
    private void Awake()
    {
        Load();
    }

    void Start()
    {
        // Must come before LevelSelectF, which plays the level announcement through AudioS.
        AudioS = GetComponent<AudioSource>();
        Camera cam = Camera.main;
        // An orthographic camera shows twice its orthographicSize in world units vertically, and
        // width follows from the aspect ratio. With size 5 and aspect 16:9 this gives a height of
        // 10 and a width of about 17.78.
        height = 2f * cam.orthographicSize;
        width = height * cam.aspect;
        // levelSelect starts at 1, so this sets level 1's goal, shows it and plays its sound.
        LevelSelectF();
        // Spawning waits for StartFish's delay instead of starting at once.
        StartCoroutine(StartFish());
    }

    /// <summary>
    /// Waits two seconds and then starts the spawn loop, whose first FallingN call comes two
    /// seconds later. The first fish therefore appears about four seconds after Start, followed by
    /// one every fallingTimer seconds.
    /// </summary>
    IEnumerator StartFish()
    {
        yield return new WaitForSeconds(2f);
        // InvokeRepeating finds FallingN by its name string, so renaming that method stops
        // spawning without any compile error.
        InvokeRepeating("FallingN", 2f, fallingTimer);
        StopCoroutine(StartFish());
    }

    // Update is called once per frame
    void Update()
    {
        // Rewriting every counter each frame keeps the display in step with the count fields,
        // including right after LevelCheck zeroes them.
        orangeText.text = orangeFishCount + "";
        redText.text = redFishCount + "";
        yellowText.text = yellowFishCount + "";
        greenText.text = greenFishCount + "";
        purpleText.text = purpleFishCount + "";
        greyText.text = greyFishCount + "";
        // Only the first touch is read, and only in the frame it begins, so holding a finger on a
        // fish counts it once.
        if (Input.touchCount > 0)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Began)
            {


                // A ray with zero direction tests only the collider under the touch point.
                // ScreenToWorldPoint returns a Vector3, and its z is dropped when it converts to
                // Vector2.
                RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position), Vector2.zero);

                if (hit.collider != null)
                {
                    // Matching uses the GameObject's name, not its tag. Unity names each instance
                    // after its prefab plus (Clone), so an object renamed after spawning, or
                    // placed in the scene by hand, falls through every branch and is not counted.
                    string fishTag = hit.collider.name;
                    // All six color branches follow the same steps: play the pop sound, count the
                    // fish, place the matching bubble at its position with this spawner's
                    // rotation, destroy the fish, then call LevelCheck. LevelCheck comes after the
                    // increment so that the tap which reaches a target is the one that passes the
                    // level.
                    if (fishTag == "RedFish(Clone)")
                    {
                        AudioS.PlayOneShot(bubblePSound);
                        redFishCount = redFishCount + 1;
                        redText.text = redFishCount + "";
                        Instantiate(bigBubble, new Vector2(hit.transform.gameObject.transform.position.x, hit.transform.gameObject.transform.position.y), transform.rotation);
                        // Removing the fish keeps it from being counted again on a later tap. Its
                        // name was already copied into fishTag, so nothing after this reads the
                        // destroyed object.
                        Destroy(hit.transform.gameObject);
                        LevelCheck();
                    }

                    if (fishTag == "YellowFish(Clone)")
                    {
                        AudioS.PlayOneShot(bubblePSound);
                        yellowFishCount = yellowFishCount + 1;
                        yellowText.text = yellowFishCount + "";
                        Instantiate(bigBubbleY, new Vector2(hit.transform.gameObject.transform.position.x, hit.transform.gameObject.transform.position.y), transform.rotation);
                        Destroy(hit.transform.gameObject);
                        LevelCheck();
                    }

                    if (fishTag == "GreenFish(Clone)")
                    {
                        AudioS.PlayOneShot(bubblePSound);
                        greenFishCount = greenFishCount + 1;
                        greenText.text = greenFishCount + "";
                        Instantiate(bigBubbleGR, new Vector2(hit.transform.gameObject.transform.position.x, hit.transform.gameObject.transform.position.y), transform.rotation);
                        Destroy(hit.transform.gameObject);
                        LevelCheck();
                    }

                    if (fishTag == "GreyFish(Clone)")
                    {
                        AudioS.PlayOneShot(bubblePSound);
                        greyFishCount = greyFishCount + 1;
                        greyText.text = greyFishCount + "";
                        Instantiate(bigBubbleG, new Vector2(hit.transform.gameObject.transform.position.x, hit.transform.gameObject.transform.position.y), transform.rotation);
                        Destroy(hit.transform.gameObject);
                        LevelCheck();
                    }

                    if (fishTag == "PurpleFish(Clone)")
                    {
                        AudioS.PlayOneShot(bubblePSound);
                        purpleFishCount = purpleFishCount + 1;
                        purpleText.text = purpleFishCount + "";
                        Instantiate(bigBubbleP, new Vector2(hit.transform.gameObject.transform.position.x, hit.transform.gameObject.transform.position.y), transform.rotation);
                        Destroy(hit.transform.gameObject);
                        LevelCheck();
                    }

                    // Orange is the only color whose target is used in Easy and Normal on levels
                    // 3, 6, 9 and 10. Its branch works like the others.
                    if (fishTag == "OrangeFish(Clone)")
                    {
                        AudioS.PlayOneShot(bubblePSound);
                        orangeFishCount = orangeFishCount + 1;
                        orangeText.text = orangeFishCount + "";
                        Instantiate(bigBubbleO, new Vector2(hit.transform.gameObject.transform.position.x, hit.transform.gameObject.transform.position.y), transform.rotation);
                        Destroy(hit.transform.gameObject);
                        LevelCheck();
                    }
                }
            }
        }

    }

    /// <summary>
    /// Called by InvokeRepeating at each interval and spawns one fish per call while gameOver is
    /// false.
    /// </summary>
    void FallingN()
    {

        if (!gameOver)
        {
            // With int arguments Random.Range excludes the maximum, so fishN is a whole number
            // from 1 to 6, each equally likely, and the chain below picks fish[fishN - 1]. Held in
            // a float, these whole values still compare exactly.
            float fishN = Random.Range(1, 7);
            // The float overload includes both ends, so y can fall anywhere from -8.2 to 8.306459.
            // Every fish starts at the same x.
            float yPosition = Random.Range(-8.2f, 8.306459f);
            if (fishN == 1)
            {

                Instantiate(fish[0], new Vector2(-9.497491f, yPosition), transform.rotation);
            }
            else if (fishN == 2)
            {
                Instantiate(fish[1], new Vector2(-9.497491f, yPosition), transform.rotation);
            }
            else if (fishN == 3)
            {
                Instantiate(fish[2], new Vector2(-9.497491f, yPosition), transform.rotation);
            }
            else if (fishN == 4)
            {
                Instantiate(fish[3], new Vector2(-9.497491f, yPosition), transform.rotation);
            }
            else if (fishN == 5)
            {
                Instantiate(fish[4], new Vector2(-9.497491f, yPosition), transform.rotation);
            }
            else if (fishN == 6)
            {
                Instantiate(fish[5], new Vector2(-9.497491f, yPosition), transform.rotation);
            }
        }
    }

    /// <summary>
    /// Called after every counted tap. The outer branch picks the rule set by difficulty, the next
    /// one by levelSelect and the inner one by randomLevel. Each case either passes the level,
    /// shows panelDisplay after an overshoot in Normal mode, or does nothing while targets are
    /// still unmet. Passing zeroes all counts, raises levelSelect, calls LevelSelectF for the new
    /// targets and records the score.
    /// </summary>
    public void LevelCheck()
    {
        // Easy mode: goals after level 1 use >= so extra fish never block a pass, and there is no
        // loss branch.
        if (difficulty == 1)
        {
            if (levelSelect == 1)
            {
                // Exact equality still passes here because the count rises by one per tap and is
                // checked after each tap, so it equals 2 on the second green fish.
                if (greenFishCount == levelColorGreen)
                {
                    levelSelect = 2;
                    // Counts are zeroed before LevelSelectF so the new level starts from nothing,
                    // and LevelSelectF then replaces all six targets.
                    redFishCount = 0;
                    greyFishCount = 0;
                    orangeFishCount = 0;
                    greenFishCount = 0;
                    yellowFishCount = 0;
                    purpleFishCount = 0;
                    LevelSelectF();
                    // score is the level just finished, and Save runs only when it ties or beats
                    // bestEasy. For example, passing level 1 with a bestEasy of 3 leaves the file
                    // unchanged.
                    score = 1;
                    if (score >= bestEasy)
                    {
                        bestEasy = score;
                        Save();
                    }
                }
            }
            else if (levelSelect == 2)
            {
                // The variant test must match LevelSelectF's choice: variant 1 wants yellow 4 and
                // green 1, variant 2 wants red 3 and grey 2.
                if (randomLevel == 1)
                {
                    if (yellowFishCount >= levelColorYellow && greenFishCount >= levelColorGreen)
                    {
                        levelSelect = 3;
                        redFishCount = 0;
                        greyFishCount = 0;
                        orangeFishCount = 0;
                        greenFishCount = 0;
                        yellowFishCount = 0;
                        purpleFishCount = 0;
                        LevelSelectF();
                        score = 2;
                        if (score >= bestEasy)
                        {
                            bestEasy = score;
                            Save();
                        }
                    }
                }
                else if (randomLevel == 2)
                {
                    if (redFishCount >= levelColorRed && greyFishCount >= levelColorGrey)
                    {
                        levelSelect = 3;
                        redFishCount = 0;
                        greyFishCount = 0;
                        orangeFishCount = 0;
                        greenFishCount = 0;
                        yellowFishCount = 0;
                        purpleFishCount = 0;
                        LevelSelectF();
                        score = 2;
                        if (score >= bestEasy)
                        {
                            bestEasy = score;
                            Save();
                        }
                    }
                }
            }
            else if (levelSelect == 3)
            {
                if (randomLevel == 1)
                {
                    if (yellowFishCount >= levelColorYellow && purpleFishCount >= levelColorPurple)
                    {
                        levelSelect = 4;
                        redFishCount = 0;
                        greyFishCount = 0;
                        orangeFishCount = 0;
                        greenFishCount = 0;
                        yellowFishCount = 0;
                        purpleFishCount = 0;
                        LevelSelectF();
                        score = 3;
                        if (score >= bestEasy)
                        {
                            bestEasy = score;
                            Save();
                        }
                    }
                }
                else if (randomLevel == 2)
                {
                    // Variant 2 of level 3 has a single orange goal, so taps of any other color
                    // have no effect on passing.
                    if (orangeFishCount >= levelColorOrange)
                    {
                        levelSelect = 4;
                        redFishCount = 0;
                        greyFishCount = 0;
                        orangeFishCount = 0;
                        greenFishCount = 0;
                        yellowFishCount = 0;
                        purpleFishCount = 0;
                        LevelSelectF();
                        score = 3;
                        if (score >= bestEasy)
                        {
                            bestEasy = score;
                            Save();
                        }
                    }
                }
            }
            else if (levelSelect == 4)
            {
                // Level 4 is the only level with three variants, matching Random.Range(1, 4) in
                // LevelSelectF.
                if (randomLevel == 1)
                {
                    if (greyFishCount >= levelColorGrey && greenFishCount >= levelColorGreen)
                    {
                        levelSelect = 5;
                        redFishCount = 0;
                        greyFishCount = 0;
                        orangeFishCount = 0;
                        greenFishCount = 0;
                        yellowFishCount = 0;
                        purpleFishCount = 0;
                        LevelSelectF();
                        score = 4;
                        if (score >= bestEasy)
                        {
                            bestEasy = score;
                            Save();
                        }
                    }
                }
                else if (randomLevel == 2)
                {
                    if (orangeFishCount >= levelColorOrange && redFishCount >= levelColorRed)
                    {
                        levelSelect = 5;
                        redFishCount = 0;
                        greyFishCount = 0;
                        orangeFishCount = 0;
                        greenFishCount = 0;
                        yellowFishCount = 0;
                        purpleFishCount = 0;
                        LevelSelectF();
                        score = 4;
                        if (score >= bestEasy)
                        {
                            bestEasy = score;
                            Save();
                        }
                    }
                }
                else if (randomLevel == 3)
                {
                    if (purpleFishCount >= levelColorPurple && yellowFishCount >= levelColorYellow)
                    {
                        levelSelect = 5;
                        redFishCount = 0;
                        greyFishCount = 0;
                        orangeFishCount = 0;
                        greenFishCount = 0;
                        yellowFishCount = 0;
                        purpleFishCount = 0;
                        LevelSelectF();
                        score = 4;
                        if (score >= bestEasy)
                        {
                            bestEasy = score;
                            Save();
                        }
                    }
                }
            }
            else if (levelSelect == 5)
            {
                // Level 5 has a single fixed goal, so randomLevel is not tested.
                if (redFishCount >= levelColorRed)
                {
                    levelSelect = 6;
                    redFishCount = 0;
                    greyFishCount = 0;
                    orangeFishCount = 0;
                    greenFishCount = 0;
                    yellowFishCount = 0;
                    purpleFishCount = 0;
                    LevelSelectF();
                    score = 5;
                    if (score >= bestEasy)
                    {
                        bestEasy = score;
                        Save();
                    }
                }
            }
            else if (levelSelect == 6)
            {
                if (randomLevel == 1)
                {
                    if (yellowFishCount >= levelColorYellow && greenFishCount >= levelColorGreen && orangeFishCount >= levelColorOrange)
                    {
                        levelSelect = 7;
                        redFishCount = 0;
                        greyFishCount = 0;
                        orangeFishCount = 0;
                        greenFishCount = 0;
                        yellowFishCount = 0;
                        purpleFishCount = 0;
                        LevelSelectF();
                        score = 6;
                        if (score >= bestEasy)
                        {
                            bestEasy = score;
                            Save();
                        }
                    }
                }
                else if (randomLevel == 2)
                {
                    if (purpleFishCount >= levelColorPurple && yellowFishCount >= levelColorYellow)
                    {
                        levelSelect = 7;
                        redFishCount = 0;
                        greyFishCount = 0;
                        orangeFishCount = 0;
                        greenFishCount = 0;
                        yellowFishCount = 0;
                        purpleFishCount = 0;
                        LevelSelectF();
                        score = 6;
                        if (score >= bestEasy)
                        {
                            bestEasy = score;
                            Save();
                        }
                    }
                }
            }
            else if (levelSelect == 7)
            {
                if (randomLevel == 1)
                {
                    if (yellowFishCount >= levelColorYellow && purpleFishCount >= levelColorPurple && redFishCount >= levelColorRed)
                    {
                        levelSelect = 8;
                        redFishCount = 0;
                        greyFishCount = 0;
                        orangeFishCount = 0;
                        greenFishCount = 0;
                        yellowFishCount = 0;
                        purpleFishCount = 0;
                        LevelSelectF();
                        score = 7;
                        if (score >= bestEasy)
                        {
                            bestEasy = score;
                            Save();
                        }
                    }
                }
                else if (randomLevel == 2)
                {
                    if (redFishCount >= levelColorRed && yellowFishCount >= levelColorYellow)
                    {
                        levelSelect = 8;
                        redFishCount = 0;
                        greyFishCount = 0;
                        orangeFishCount = 0;
                        greenFishCount = 0;
                        yellowFishCount = 0;
                        purpleFishCount = 0;
                        LevelSelectF();
                        score = 7;
                        if (score >= bestEasy)
                        {
                            bestEasy = score;
                            Save();
                        }
                    }
                }
            }
            else if (levelSelect == 8)
            {
                // Level 8 needs five colors at once, with orange the only color left out.
                if (yellowFishCount >= levelColorYellow && purpleFishCount >= levelColorPurple && redFishCount >= levelColorRed && greyFishCount >= levelColorGrey && greenFishCount >= levelColorGreen)
                {
                    levelSelect = 9;
                    redFishCount = 0;
                    greyFishCount = 0;
                    orangeFishCount = 0;
                    greenFishCount = 0;
                    yellowFishCount = 0;
                    purpleFishCount = 0;
                    LevelSelectF();
                    score = 8;
                    if (score >= bestEasy)
                    {
                        bestEasy = score;
                        Save();
                    }
                }
            }
            else if (levelSelect == 9)
            {
                // Level 9 needs red, purple, orange, grey and green together, and yellow is the
                // one color not checked.
                if (redFishCount >= levelColorRed && purpleFishCount >= levelColorPurple && orangeFishCount >= levelColorOrange && greyFishCount >= levelColorGrey && greenFishCount >= levelColorGreen)
                {
                    levelSelect = 10;
                    levelColorRed = 5;
                    levelColorPurple = 5;
                    levelColorOrange = 5;
                    levelColorGrey = 5;
                    levelColorGreen = 5;
                    redFishCount = 0;
                    greyFishCount = 0;
                    orangeFishCount = 0;
                    greenFishCount = 0;
                    yellowFishCount = 0;
                    purpleFishCount = 0;
                    LevelSelectF();
                    score = 9;
                    if (score >= bestEasy)
                    {
                        bestEasy = score;
                        Save();
                    }
                }
            }
            else if (levelSelect == 10)
            {
                // Level 10 is the last. Meeting its goal shows panelDisplayWinner and saves score
                // 10, but levelSelect stays at 10 and the counts are not reset, so a further tap
                // that still meets the goal runs this branch again.
                if (randomLevel == 1)
                {
                    if (redFishCount >= levelColorRed && yellowFishCount >= levelColorYellow && orangeFishCount >= levelColorOrange && greenFishCount >= levelColorGreen)
                    {
                        panelDisplayWinner.SetActive(true);
                        score = 10;
                        if (score >= bestEasy)
                        {
                            bestEasy = score;
                            Save();
                        }
                    }
                }
                else if (randomLevel == 2)
                {
                    if (greyFishCount >= levelColorGrey && yellowFishCount >= levelColorYellow && purpleFishCount >= levelColorPurple && greenFishCount >= levelColorGreen)
                    {
                        panelDisplayWinner.SetActive(true);
                        score = 10;
                        if (score >= bestEasy)
                        {
                            bestEasy = score;
                            Save();
                        }
                    }
                }
            }
        }

        else if (difficulty == 2)
        {
            // Normal mode: each goal must be hit exactly. The else-if after each pass test fires
            // only when a color in the goal goes over its target. It shows panelDisplay and
            // records the previous level number as score. Colors outside the goal have target 0
            // and are never tested, so tapping them costs nothing.
            if (levelSelect == 1)
            {
                if (greenFishCount == levelColorGreen)
                {
                    levelSelect = 2;
                    redFishCount = 0;
                    greyFishCount = 0;
                    orangeFishCount = 0;
                    greenFishCount = 0;
                    yellowFishCount = 0;
                    purpleFishCount = 0;
                    LevelSelectF();
                    score = 1;
                    if (score >= bestNormal)
                    {
                        bestNormal = score;
                        Save();
                    }
                }
                else if (greenFishCount > levelColorGreen)
                {
                    // Failing level 1 gives score 0, which reaches Save only while bestNormal is
                    // still 0, for example on a first run with no save file.
                    panelDisplay.SetActive(true);
                    score = 0;
                    if (score >= bestNormal)
                    {
                        bestNormal = score;
                        Save();
                    }
                }
            }
            else if (levelSelect == 2)
            {
                if (randomLevel == 1)
                {
                    // Worked case for variant 1 (yellow 4, green 1): with yellow 4 and green 0
                    // neither branch fires, and one more green fish passes with score 2. If a
                    // fifth yellow comes first, 5 > 4 triggers the failure branch with score 1.
                    if (yellowFishCount == levelColorYellow && greenFishCount == levelColorGreen)
                    {
                        levelSelect = 3;
                        redFishCount = 0;
                        greyFishCount = 0;
                        orangeFishCount = 0;
                        greenFishCount = 0;
                        yellowFishCount = 0;
                        purpleFishCount = 0;
                        // Here score is set before LevelSelectF, while other branches set it
                        // after. The order makes no difference because LevelSelectF does not read
                        // score.
                        score = 2;
                        LevelSelectF();
                        if (score >= bestNormal)
                        {
                            bestNormal = score;
                            Save();
                        }
                    }
                    else if (yellowFishCount > levelColorYellow || greenFishCount > levelColorGreen)
                    {
                        // panelDisplay is only shown, and levelSelect and the counts are kept, so
                        // later taps still reach LevelCheck with the overshot counts and repeat
                        // this branch.
                        panelDisplay.SetActive(true);
                        score = 1;
                        if (score >= bestNormal)
                        {
                            bestNormal = score;
                            Save();
                        }
                    }
                }
                else if (randomLevel == 2)
                {
                    if (redFishCount == levelColorRed && greyFishCount == levelColorGrey)
                    {
                        levelSelect = 3;
                        redFishCount = 0;
                        greyFishCount = 0;
                        orangeFishCount = 0;
                        greenFishCount = 0;
                        yellowFishCount = 0;
                        purpleFishCount = 0;
                        LevelSelectF();
                        score = 2;
                        if (score >= bestNormal)
                        {
                            bestNormal = score;
                            Save();
                        }
                    }
                    else if (redFishCount > levelColorRed || greyFishCount > levelColorGrey)
                    {
                        panelDisplay.SetActive(true);
                        score = 1;
                        if (score >= bestNormal)
                        {
                            bestNormal = score;
                            Save();
                        }
                    }
                }
            }
            else if (levelSelect == 3)
            {
                if (randomLevel == 1)
                {
                    if (yellowFishCount == levelColorYellow && purpleFishCount == levelColorPurple)
                    {
                        levelSelect = 4;
                        redFishCount = 0;
                        greyFishCount = 0;
                        orangeFishCount = 0;
                        greenFishCount = 0;
                        yellowFishCount = 0;
                        purpleFishCount = 0;
                        LevelSelectF();
                        score = 3;
                        if (score >= bestNormal)
                        {
                            bestNormal = score;
                            Save();
                        }
                    }
                    else if (yellowFishCount > levelColorYellow || purpleFishCount > levelColorPurple)
                    {
                        panelDisplay.SetActive(true);
                        score = 2;
                        if (score >= bestNormal)
                        {
                            bestNormal = score;
                            Save();
                        }
                    }
                }
                else if (randomLevel == 2)
                {
                    // A single orange goal of 5: the fifth orange fish passes and a sixth fails.
                    if (orangeFishCount == levelColorOrange)
                    {
                        levelSelect = 4;
                        redFishCount = 0;
                        greyFishCount = 0;
                        orangeFishCount = 0;
                        greenFishCount = 0;
                        yellowFishCount = 0;
                        purpleFishCount = 0;
                        LevelSelectF();
                        score = 3;
                        if (score >= bestNormal)
                        {
                            bestNormal = score;
                            Save();
                        }
                    }
                    else if (orangeFishCount > levelColorOrange)
                    {
                        panelDisplay.SetActive(true);
                        score = 2;
                        if (score >= bestNormal)
                        {
                            bestNormal = score;
                            Save();
                        }
                    }
                }
            }
            else if (levelSelect == 4)
            {
                if (randomLevel == 1)
                {
                    if (greyFishCount == levelColorGrey && greenFishCount == levelColorGreen)
                    {
                        levelSelect = 5;
                        redFishCount = 0;
                        greyFishCount = 0;
                        orangeFishCount = 0;
                        greenFishCount = 0;
                        yellowFishCount = 0;
                        purpleFishCount = 0;
                        LevelSelectF();
                        score = 4;
                        if (score >= bestNormal)
                        {
                            bestNormal = score;
                            Save();
                        }
                    }
                    else if (greyFishCount > levelColorGrey || greenFishCount > levelColorGreen)
                    {
                        panelDisplay.SetActive(true);
                        score = 3;
                        if (score >= bestNormal)
                        {
                            bestNormal = score;
                            Save();
                        }
                    }
                }
                else if (randomLevel == 2)
                {
                    // Orange and red must both land on 4. Reaching 4 in one and then going to 5 in
                    // it fails the level, even while the other is still short.
                    if (orangeFishCount == levelColorOrange && redFishCount == levelColorRed)
                    {
                        levelSelect = 5;
                        redFishCount = 0;
                        greyFishCount = 0;
                        orangeFishCount = 0;
                        greenFishCount = 0;
                        yellowFishCount = 0;
                        purpleFishCount = 0;
                        LevelSelectF();
                        score = 4;
                        if (score >= bestNormal)
                        {
                            bestNormal = score;
                            Save();
                        }
                    }
                    else if (orangeFishCount > levelColorOrange || redFishCount > levelColorRed)
                    {
                        panelDisplay.SetActive(true);
                        score = 3;
                        if (score >= bestNormal)
                        {
                            bestNormal = score;
                            Save();
                        }
                    }
                }
                else if (randomLevel == 3)
                {
                    if (purpleFishCount == levelColorPurple && yellowFishCount == levelColorYellow)
                    {
                        levelSelect = 5;
                        redFishCount = 0;
                        greyFishCount = 0;
                        orangeFishCount = 0;
                        greenFishCount = 0;
                        yellowFishCount = 0;
                        purpleFishCount = 0;
                        LevelSelectF();
                        score = 4;
                        if (score >= bestNormal)
                        {
                            bestNormal = score;
                            Save();
                        }
                    }
                    else if (purpleFishCount > levelColorPurple || yellowFishCount > levelColorYellow)
                    {
                        panelDisplay.SetActive(true);
                        score = 3;
                        if (score >= bestNormal)
                        {
                            bestNormal = score;
                            Save();
                        }
                    }
                }
            }
            else if (levelSelect == 5)
            {
                if (redFishCount == levelColorRed)
                {
                    levelSelect = 6;
                    redFishCount = 0;
                    greyFishCount = 0;
                    orangeFishCount = 0;
                    greenFishCount = 0;
                    yellowFishCount = 0;
                    purpleFishCount = 0;
                    LevelSelectF();
                    score = 5;
                    if (score >= bestNormal)
                    {
                        bestNormal = score;
                        Save();
                    }
                }
                else if (redFishCount > levelColorRed)
                {
                    panelDisplay.SetActive(true);
                    score = 4;
                    if (score >= bestNormal)
                    {
                        bestNormal = score;
                        Save();
                    }
                }
            }
            else if (levelSelect == 6)
            {
                if (randomLevel == 1)
                {
                    // All three colors must be exact at the same moment, and any one of them going
                    // over fails at once.
                    if (yellowFishCount == levelColorYellow && greenFishCount == levelColorGreen && orangeFishCount == levelColorOrange)
                    {
                        levelSelect = 7;
                        redFishCount = 0;
                        greyFishCount = 0;
                        orangeFishCount = 0;
                        greenFishCount = 0;
                        yellowFishCount = 0;
                        purpleFishCount = 0;
                        LevelSelectF();
                        score = 6;
                        if (score >= bestNormal)
                        {
                            bestNormal = score;
                            Save();
                        }
                    }
                    else if (yellowFishCount > levelColorYellow || greenFishCount > levelColorGreen || orangeFishCount > levelColorOrange)
                    {
                        panelDisplay.SetActive(true);
                        score = 5;
                        if (score >= bestNormal)
                        {
                            bestNormal = score;
                            Save();
                        }
                    }
                }
                else if (randomLevel == 2)
                {
                    if (purpleFishCount == levelColorPurple && yellowFishCount == levelColorYellow)
                    {
                        levelSelect = 7;
                        redFishCount = 0;
                        greyFishCount = 0;
                        orangeFishCount = 0;
                        greenFishCount = 0;
                        yellowFishCount = 0;
                        purpleFishCount = 0;
                        LevelSelectF();
                        score = 6;
                        if (score >= bestNormal)
                        {
                            bestNormal = score;
                            Save();
                        }
                    }
                    else if (purpleFishCount > levelColorPurple || yellowFishCount > levelColorYellow)
                    {
                        panelDisplay.SetActive(true);
                        score = 5;
                        if (score >= bestNormal)
                        {
                            bestNormal = score;
                            Save();
                        }
                    }
                }
            }
            else if (levelSelect == 7)
            {
                if (randomLevel == 1)
                {
                    if (yellowFishCount == levelColorYellow && purpleFishCount == levelColorPurple && redFishCount == levelColorRed)
                    {
                        levelSelect = 8;
                        redFishCount = 0;
                        greyFishCount = 0;
                        orangeFishCount = 0;
                        greenFishCount = 0;
                        yellowFishCount = 0;
                        purpleFishCount = 0;
                        LevelSelectF();
                        score = 7;
                        if (score >= bestNormal)
                        {
                            bestNormal = score;
                            Save();
                        }
                    }
                    else if (yellowFishCount > levelColorYellow || purpleFishCount > levelColorPurple || redFishCount > levelColorRed)
                    {
                        panelDisplay.SetActive(true);
                        score = 6;
                        if (score >= bestNormal)
                        {
                            bestNormal = score;
                            Save();
                        }
                    }
                }
                else if (randomLevel == 2)
                {
                    if (redFishCount == levelColorRed && yellowFishCount == levelColorYellow)
                    {
                        levelSelect = 8;
                        redFishCount = 0;
                        greyFishCount = 0;
                        orangeFishCount = 0;
                        greenFishCount = 0;
                        yellowFishCount = 0;
                        purpleFishCount = 0;
                        LevelSelectF();
                        score = 7;
                        if (score >= bestNormal)
                        {
                            bestNormal = score;
                            Save();
                        }
                    }
                    else if (redFishCount > levelColorRed || yellowFishCount > levelColorYellow)
                    {
                        panelDisplay.SetActive(true);
                        score = 6;
                        if (score >= bestNormal)
                        {
                            bestNormal = score;
                            Save();
                        }
                    }
                }
            }
            else if (levelSelect == 8)
            {
                // A pass needs all five exact counts together. A single excess in any one of them
                // fails the level even if others are still short.
                if (yellowFishCount == levelColorYellow && purpleFishCount == levelColorPurple && redFishCount == levelColorRed && greyFishCount == levelColorGrey && greenFishCount == levelColorGreen)
                {
                    levelSelect = 9;
                    redFishCount = 0;
                    greyFishCount = 0;
                    orangeFishCount = 0;
                    greenFishCount = 0;
                    yellowFishCount = 0;
                    purpleFishCount = 0;
                    LevelSelectF();
                    score = 8;
                    if (score >= bestNormal)
                    {
                        bestNormal = score;
                        Save();
                    }
                }
                else if (yellowFishCount > levelColorYellow || purpleFishCount > levelColorPurple || redFishCount > levelColorRed || greyFishCount > levelColorGrey || greenFishCount > levelColorGreen)
                {
                    panelDisplay.SetActive(true);
                    score = 7;
                    if (score >= bestNormal)
                    {
                        bestNormal = score;
                        Save();
                    }
                }
            }
            else if (levelSelect == 9)
            {
                // Level 9 follows the same all-or-nothing rule across red, purple, orange, grey
                // and green, and a pass moves play to level 10.
                if (redFishCount == levelColorRed && purpleFishCount == levelColorPurple && orangeFishCount == levelColorOrange && greyFishCount == levelColorGrey && greenFishCount == levelColorGreen)
                {
                    levelSelect = 10;
                    levelColorRed = 5;
                    levelColorPurple = 5;
                    levelColorOrange = 5;
                    levelColorGrey = 5;
                    levelColorGreen = 5;
                    redFishCount = 0;
                    greyFishCount = 0;
                    orangeFishCount = 0;
                    greenFishCount = 0;
                    yellowFishCount = 0;
                    purpleFishCount = 0;
                    LevelSelectF();
                    score = 9;
                    if (score >= bestNormal)
                    {
                        bestNormal = score;
                        Save();
                    }
                }
                else if (redFishCount > levelColorRed || purpleFishCount > levelColorPurple || orangeFishCount > levelColorOrange || greyFishCount > levelColorGrey || greenFishCount > levelColorGreen)
                {
                    panelDisplay.SetActive(true);
                    score = 8;
                    if (score >= bestNormal)
                    {
                        bestNormal = score;
                        Save();
                    }
                }
            }
            else if (levelSelect == 10)
            {
                if (randomLevel == 1)
                {
                    // Winning Normal mode needs all four level-10 counts exact. As in Easy,
                    // levelSelect stays at 10 afterwards.
                    if (redFishCount == levelColorRed && yellowFishCount == levelColorYellow && orangeFishCount == levelColorOrange && greenFishCount == levelColorGreen)
                    {
                        panelDisplayWinner.SetActive(true);
                        score = 10;
                        if (score >= bestNormal)
                        {
                            bestNormal = score;
                            Save();
                        }
                    }
                    else if (redFishCount > levelColorRed || yellowFishCount > levelColorYellow || orangeFishCount > levelColorOrange || greenFishCount > levelColorGreen)
                    {
                        panelDisplay.SetActive(true);
                        // Failing level 10 records 9, the last level passed.
                        score = 9;
                        if (score >= bestNormal)
                        {
                            bestNormal = score;
                            Save();
                        }
                    }
                }
                else if (randomLevel == 2)
                {
                    if (greyFishCount == levelColorGrey && yellowFishCount == levelColorYellow && purpleFishCount == levelColorPurple && greenFishCount == levelColorGreen)
                    {
                        panelDisplayWinner.SetActive(true);
                        score = 10;
                        if (score >= bestNormal)
                        {
                            bestNormal = score;
                            Save();
                        }
                    }
                    else if (greyFishCount > levelColorGrey || yellowFishCount > levelColorYellow || purpleFishCount > levelColorPurple || greenFishCount > levelColorGreen)
                    {
                        panelDisplay.SetActive(true);
                        score = 9;
                        if (score >= bestNormal)
                        {
                            bestNormal = score;
                            Save();
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Sets the goal for levelSelect. It zeroes all six targets, picks a variant into randomLevel,
    /// fills in that variant's targets, shows the goal text and plays its sound, then schedules
    /// ClearText. Start calls it once for level 1 and LevelCheck calls it after each pass, and
    /// LevelCheck's branches rely on the randomLevel and targets left here.
    /// </summary>
    public void LevelSelectF()
    {
        // Zeroing first leaves a nonzero target only for colors named by the chosen variant.
        // LevelCheck depends on this because it tests just those colors.
        levelColorGreen = 0;
        levelColorGrey = 0;
        levelColorOrange = 0;
        levelColorPurple = 0;
        levelColorRed = 0;
        levelColorYellow = 0;
        if (levelSelect == 1)
        {
            // Level 1 has one variant, so randomLevel is set to 1 and the test below always holds.
            randomLevel = 1;
            if (randomLevel == 1)
            {
                levelColorGreen = 2;
                BigLevel.text = "Green: 2";
                SmallLevel.text = "Level 1: Green: 2";
                AudioS.PlayOneShot(levelOneSound);
            }
        }
        else if (levelSelect == 2)
        {
            // The int overload of Random.Range excludes its upper bound, so (1, 3) yields 1 or 2
            // with even odds.
            randomLevel = Random.Range(1, 3);
            if (randomLevel == 1)
            {
                levelColorYellow = 4;
                levelColorGreen = 1;
                // The newline escapes put each color on its own line in BigLevel, while SmallLevel
                // lists them on one line.
                BigLevel.text = "Yellow: 4\nGreen: 1";
                SmallLevel.text = "Level 2: Yellow: 4, Green: 1";
                AudioS.PlayOneShot(levelTwoVariantOneSound);
            }
            else if (randomLevel == 2)
            {
                levelColorRed = 3;
                levelColorGrey = 2;
                BigLevel.text = "Red: 3\nGrey: 2";
                SmallLevel.text = "Level 2: Red: 3, Grey: 2";
                AudioS.PlayOneShot(levelTwoVariantTwoSound);
            }
        }
        else if (levelSelect == 3)
        {
            randomLevel = Random.Range(1, 3);
            if (randomLevel == 1)
            {
                levelColorYellow = 3;
                levelColorPurple = 3;
                BigLevel.text = "Yellow: 3\nPurple: 3";
                SmallLevel.text = "Level 3: Yellow: 3, Purple: 3";
                AudioS.PlayOneShot(levelThreeVariantOneSound);
            }
            else if (randomLevel == 2)
            {
                levelColorOrange = 5;
                BigLevel.text = "Orange: 5";
                SmallLevel.text = "Level 3: Orange: 5";
                AudioS.PlayOneShot(levelThreeVariantTwoSound);
            }
        }
        else if (levelSelect == 4)
        {
            // (1, 4) yields 1, 2 or 3, one chance in three each, covering the three level 4
            // variants.
            randomLevel = Random.Range(1, 4);
            if (randomLevel == 1)
            {
                levelColorGrey = 6;
                levelColorGreen = 2;
                BigLevel.text = "Grey: 6\nGreen: 2";
                SmallLevel.text = "Level 4: Grey: 6, Green: 2";
                AudioS.PlayOneShot(levelFourVariantOneSound);
            }
            else if (randomLevel == 2)
            {
                levelColorOrange = 4;
                levelColorRed = 4;
                BigLevel.text = "Orange: 4\nRed: 4";
                SmallLevel.text = "Level 4: Orange: 4, Red: 4";
                AudioS.PlayOneShot(levelFourVariantTwoSound);
            }
            else if (randomLevel == 3)
            {
                levelColorPurple = 2;
                levelColorYellow = 2;
                BigLevel.text = "Purple: 2\nYellow: 2";
                SmallLevel.text = "Level 4: Purple: 2, Yellow: 2";
                AudioS.PlayOneShot(levelFourVariantThreeSound);
            }
        }
        else if (levelSelect == 5)
        {
            // Level 5 has one variant, so randomLevel is fixed at 1.
            randomLevel = 1;
            if (randomLevel == 1)
            {
                levelColorRed = 8;
                BigLevel.text = "Red: 8";
                SmallLevel.text = "Level 5: Red: 8";
                AudioS.PlayOneShot(levelFiveSound);
            }
        }
        else if (levelSelect == 6)
        {
            randomLevel = Random.Range(1, 3);
            if (randomLevel == 1)
            {
                levelColorYellow = 3;
                levelColorGreen = 2;
                levelColorOrange = 1;
                BigLevel.text = "Yellow: 3\nGreen: 2\nOrange: 1";
                SmallLevel.text = "Level 6: Yellow: 3, Green: 2, Orange: 1";
                AudioS.PlayOneShot(levelSixVariantOneSound);
            }
            else if (randomLevel == 2)
            {
                levelColorPurple = 6;
                levelColorYellow = 2;
                BigLevel.text = "Purple: 6\nYellow: 2";
                SmallLevel.text = "Level 6: Purple: 6, Yellow: 2";
                AudioS.PlayOneShot(levelSixVariantTwoSound);
            }
        }
        else if (levelSelect == 7)
        {
            randomLevel = Random.Range(1, 3);
            if (randomLevel == 1)
            {
                levelColorYellow = 5;
                levelColorPurple = 4;
                levelColorRed = 3;
                BigLevel.text = "Yellow: 5\nPurple: 4\nRed: 3";
                SmallLevel.text = "Level 7: Yellow: 5, Purple: 4, Red: 3";
                AudioS.PlayOneShot(levelSevenVariantOneSound);
            }
            else if (randomLevel == 2)
            {
                levelColorRed = 10;
                levelColorYellow = 5;
                BigLevel.text = "Red: 10\nYellow: 5";
                SmallLevel.text = "Level 7: Red: 10, Yellow: 5";
                AudioS.PlayOneShot(levelSevenVariantTwoSound);
            }
        }
        else if (levelSelect == 8)
        {
            // Levels 8 and 9 also have a single variant each, with randomLevel fixed at 1.
            randomLevel = 1;
            if (randomLevel == 1)
            {
                levelColorYellow = 3;
                levelColorPurple = 3;
                levelColorRed = 3;
                levelColorGrey = 3;
                levelColorGreen = 3;
                BigLevel.text = "Yellow: 3\nPurple: 3\nRed: 3\nGrey: 3\nGreen: 3";
                SmallLevel.text = "Level 8: Yellow: 3, Purple: 3, Red: 3, Grey: 3, Green: 3";
                AudioS.PlayOneShot(levelEightSound);
            }
        }
        else if (levelSelect == 9)
        {
            randomLevel = 1;
            if (randomLevel == 1)
            {
                levelColorRed = 5;
                levelColorPurple = 5;
                levelColorOrange = 5;
                levelColorGrey = 5;
                levelColorGreen = 5;
                BigLevel.text = "Red: 5\nPurple: 5\nOrange: 5\nGrey: 5\nGreen: 5";
                SmallLevel.text = "Level 9: Red: 5, Purple: 5, Orange: 5, Grey: 5, Green: 5";
                AudioS.PlayOneShot(levelNineSound);
            }
        }
        else if (levelSelect == 10)
        {
            // Level 10's two variants each ask for 28 fish in total: 10 + 8 + 6 + 4 in variant 1
            // and 13 + 9 + 5 + 1 in variant 2.
            randomLevel = Random.Range(1, 3);
            if (randomLevel == 1)
            {
                levelColorRed = 10;
                levelColorYellow = 8;
                levelColorOrange = 6;
                levelColorGreen = 4;
                BigLevel.text = "Red: 10\nYellow: 8\nOrange: 6\nGreen: 4";
                SmallLevel.text = "Level 10: Red: 10, Yellow: 8, Orange: 6, Green: 4";
                AudioS.PlayOneShot(levelTenVariantOneSound);
            }
            else if (randomLevel == 2)
            {
                levelColorGrey = 13;
                levelColorYellow = 9;
                levelColorPurple = 5;
                levelColorGreen = 1;
                BigLevel.text = "Grey: 13\nYellow: 9\nPurple: 5\nGreen: 1";
                SmallLevel.text = "Level 10: Grey: 13, Yellow: 9, Purple: 5, Green: 1";
                AudioS.PlayOneShot(levelTenVariantTwoSound);
            }
        }
        // Each call starts a new ClearText, so BigLevel clears two seconds after this goal appears
        // while SmallLevel keeps showing it.
        StartCoroutine(ClearText());
    }

    /// <summary>
    /// Waits two seconds and then blanks BigLevel only.
    /// </summary>
    IEnumerator ClearText()
    {
        yield return new WaitForSeconds(2f);
        BigLevel.text = "";
        StopCoroutine(ClearText());
    }

    /// <summary>
    /// Copies difficulty, both best scores and the e and n values into a GameInfoData and
    /// serializes it with BinaryFormatter to GameInfo.dat under Application.persistentDataPath.
    /// LevelCheck calls it whenever score ties or beats the best for the active difficulty.
    /// </summary>
    public void Save()
    {
        BinaryFormatter bf = new BinaryFormatter();
        // File.Create replaces an existing file, so the file only ever holds the latest save.
        FileStream file = File.Create(Application.persistentDataPath + "/GameInfo.dat");

        GameInfoData data = new GameInfoData();
        data.DifficultySettings = difficulty;
        data.BestE = bestEasy;
        data.BestN = bestNormal;
        data.SavedLevel1EasyScore = e1;
        data.SavedLevel1NormalScore = n1;
        data.SavedLevel2EasyScore = e2;
        data.SavedLevel2NormalScore = n2;
        data.SavedLevel3EasyScore = e3;
        data.SavedLevel3NormalScore = n3;
        data.SavedLevel4EasyScore = e4;
        data.SavedLevel4NormalScore = n4;


        // The field set written here has to match what Load reads back, or the restored values
        // will not line up.
        bf.Serialize(file, data);
        file.Close();
    }
    /// <summary>
    /// Reverses Save. If GameInfo.dat exists, it deserializes a GameInfoData and copies each field
    /// back into this component. Without the file, every field keeps its initializer: difficulty 1,
    /// both bests 0 and each e and n value 5.
    /// </summary>
    public void Load()
    {
        if (File.Exists(Application.persistentDataPath + "/GameInfo.dat"))
        {
            BinaryFormatter bf = new BinaryFormatter();
            using FileStream file = File.Open(Application.persistentDataPath + "/GameInfo.dat", FileMode.Open);

            // The cast expects the object Save wrote. A file holding any other type makes the cast
            // throw.
            GameInfoData data = (GameInfoData)bf.Deserialize(file);
            file.Close();

            // Because difficulty comes from the file, this decides which rule set LevelCheck
            // applies for the whole session.
            difficulty = data.DifficultySettings;
            bestEasy = data.BestE;
            bestNormal = data.BestN;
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
