// Does the engine's part in building scenes: Unity would load each scene from the editor's files,
// here each is built in code, named as the scripts look its objects up. There is no art: objects
// are plain positions, sizes and texts.
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>
    /// Register maps all eight names to the one TreasureLevel builder.
    /// </summary>
    static readonly string[] TreasureLevels =
    {
        "TreasureHunt", "TreasureHunt_1", "TreasureChest2", "TreasureChest_2",
        "TreasureChest3", "TreasureChest_3", "TreasureChest4", "TreasureChest_4"
    };

    /// <summary>
    /// LoadScene looks builders up by name, so this must run before it. Registering a name again
    /// replaces its builder, so each test's constructor can call it again.
    /// </summary>
    public static void Register()
    {
        Engine.Register("Menu", Menu);
        Engine.Register("TreasureSelect", TreasureSelect);
        Engine.Register("FishCatchSelect", FishCatchSelect);
        Engine.Register("Play", Play);
        foreach (string level in TreasureLevels)
        {
            Engine.Register(level, TreasureLevel);
        }
    }

    static void Menu()
    {
        // At (0,0), with orthographicSize 10 and aspect 16/9, the camera sees x from about -17.8
        // to 17.8 and y from -10 to 10.
        Camera(0f, 0f);
        GameObject buttons = Make("Buttons", 0f, 0f);
        buttons.AddComponent<MenuButtons>();
        buttons.AddComponent<Policy>();
        Make("Banner", 0f, 9f).AddComponent<BannerAd>();
        Bubbles<MenuBubbles>("bSpeed", -12f);
    }

    static void TreasureSelect()
    {
        Camera(0f, 0f);
        Make("Buttons", 0f, 0f).AddComponent<MenuButtons>();
        MenuTreasureScore score = Make("Score", 0f, 0f).AddComponent<MenuTreasureScore>();
        for (int i = 1; i <= 40; i++)
        {
            // There are four rows of ten: i=1 goes to (-8, 6), i=10 to (5.5, 6), i=11 to (-8, 3)
            // and i=40 to (5.5, -3). MenuTreasureScore needs public fields starL1 to starL40.
            Wire(score, "starL" + i, Make("starL" + i, -8f + (i - 1) % 10 * 1.5f, 6f - (i - 1) / 10 * 3f));
        }
        Bubbles<MenuBubbles>("bSpeed", -12f);
    }

    /// <summary>
    /// All eight treasure levels share one layout; the scene's name tells the scripts which it is.
    /// </summary>
    static void TreasureLevel()
    {
        GameObject diver = Make("Player", 0f, 0f);
        PlayerMove player = diver.AddComponent<PlayerMove>();
        player.EffectsSource = diver.AddComponent<AudioSource>();
        // The camera's local position was set to (0,0) before it got a parent, so it stays on the
        // diver as the diver moves.
        Camera(0f, 0f).transform.parent = diver.transform;
        player.chestCountText = Label("ChestCount", 0f, 9f);
        player.panelDisplay = Inactive(Make("ResultPanel", 217.1f, 0f));
        for (int i = 1; i <= 5; i++)
        {
            // These inactive stars sit at x 215 to 223, near the result panel.
            Wire(player, "star" + i, Inactive(Make("star" + i, 213f + 2f * i, 2f)));
        }
        // Prefab takes the bubble out of the scene, so it never updates and Find can't return it.
        // Clones join the scene as "TreasureBubble(Clone)".
        player.bubbleTreasure = Engine.Prefab(Make("TreasureBubble", 0f, 0f));
        player.bubbleTreasure.AddComponent<TreasureUp>();
        player.fishTapSound = Clip("fishTapSound");
        player.bubbleSound = Clip("bubbleSound");
        float[] chestX = { 30f, 70f, 110f, 150f, 190f };
        for (int i = 0; i < chestX.Length; i++)
        {
            // Chests go at x 30, 70, 110, 150 and 190, with y rising from -6 by 3 each. Only the
            // third, at (110, 0), drifts.
            GameObject chest = Collider(Make("Treasure", chestX[i], -6f + 3f * i), 2f, 2f);
            if (i == 2)
            {
                ChestMovement drift = chest.AddComponent<ChestMovement>();
                drift.ChestSpeed2 = 0.1f;
            }
        }
        string[] fishNames = { "GLeft", "OLeft", "GrLeft", "RLeft", "PLeft", "YLeft", "LGrey", "LOrange", "LGreen", "LRed", "LPurple", "LYellow" };
        // fishFields runs parallel to fishNames. Each suffix names a PlayerMove field
        // "accessFishSpawnTreasure…" that gets the matching fish's script.
        string[] fishFields = { "G", "O", "GR", "R", "P", "Y", "G2", "O2", "GR2", "R2", "P2", "Y2" };
        for (int i = 0; i < fishNames.Length; i++)
        {
            // Fish are spaced from (20, -8) to (240, 8.5), each with a 2×1 collider.
            GameObject fish = Collider(Make(fishNames[i], 20f + 20f * i, -8f + 1.5f * i), 2f, 1f);
            Wire(player, "accessFishSpawnTreasure" + fishFields[i], fish.AddComponent<FishSpawnTreasure>());
        }
        Make("Water", 0f, -10f).AddComponent<WaterMove>();
        // Three bubbles start at y 6, 9 and 12, with smokeSpeed 2, 3 and 4.
        Bubbles<BubbleScript>("smokeSpeed", 6f);
        Make("Buttons", 0f, 0f).AddComponent<MenuButtons>();
    }

    static void FishCatchSelect()
    {
        Camera(0f, 0f);
        FishCatchSelect select = Make("FishCatchSelect", 0f, 0f).AddComponent<FishCatchSelect>();
        select.bestEText = Label("BestEasy", -4f, 0f);
        select.bestNText = Label("BestNormal", 4f, 0f);
        Bubbles<MenuBubbles>("bSpeed", -12f);
    }

    static void Play()
    {
        Camera(0f, 0f);
        GameObject game = Make("Game", 0f, 0f);
        game.AddComponent<AudioSource>();
        FishSpawn spawn = game.AddComponent<FishSpawn>();
        string[] texts = { "BigLevel", "SmallLevel", "greenText", "greyText", "redText", "orangeText", "purpleText", "yellowText" };
        for (int i = 0; i < texts.Length; i++)
        {
            // Labels are spaced 4 apart from x -16 to 12, and each field has the same name as its
            // label.
            Wire(spawn, texts[i], Label(texts[i], -16f + 4f * i, 9f));
        }
        string[] fish = { "RedFish", "YellowFish", "GreenFish", "GreyFish", "PurpleFish", "OrangeFish" };
        spawn.fish = new GameObject[fish.Length];
        for (int i = 0; i < fish.Length; i++)
        {
            // The collider is added before Prefab, so each clone copies its size through the
            // component clone.
            spawn.fish[i] = Engine.Prefab(Collider(Make(fish[i], 0f, 0f), 2f, 1f));
            spawn.fish[i].AddComponent<Fish>();
        }
        foreach (string bubble in new[] { "bigBubble", "bigBubbleO", "bigBubbleP", "bigBubbleG", "bigBubbleGR", "bigBubbleY" })
        {
            GameObject prefab = Engine.Prefab(Make(bubble, 0f, 0f));
            prefab.AddComponent<FishBubbleUp>();
            Wire(spawn, bubble, prefab);
        }
        spawn.panelDisplay = Inactive(Make("GameOverPanel", 0f, 0f));
        spawn.panelDisplayWinner = Inactive(Make("WinnerPanel", 0f, 0f));
        // Every public AudioClip field of FishSpawn gets a clip named after that field, so a sound
        // prints the field's name.
        foreach (System.Reflection.FieldInfo field in typeof(FishSpawn).GetFields())
        {
            if (field.FieldType == typeof(AudioClip))
            {
                field.SetValue(spawn, Clip(field.Name));
            }
        }
        Make("Buttons", 0f, 0f).AddComponent<MenuButtons>();
    }

    static GameObject Make(string name, float x, float y)
    {
        // The constructor adds the new object to the open scene, and the Vector2 position takes z
        // 0.
        GameObject gameObject = new GameObject(name);
        gameObject.transform.position = new Vector2(x, y);
        return gameObject;
    }

    /// <summary>
    /// A camera that shows 20 units of height, as far down as the fish and bubbles go.
    /// </summary>
    static Camera Camera(float x, float y)
    {
        Camera camera = Make("Main Camera", x, y).AddComponent<Camera>();
        // With aspect 16/9, the view is also about 35.6 units wide.
        camera.orthographicSize = 10f;
        return camera;
    }

    static Text Label(string name, float x, float y) => Make(name, x, y).AddComponent<Text>();

    static GameObject Inactive(GameObject gameObject)
    {
        // Inactive objects are skipped by frames, Find, Raycast, Camera.main and Tap.
        gameObject.SetActive(false);
        return gameObject;
    }

    static GameObject Collider(GameObject gameObject, float width, float height)
    {
        // Hits are tested against half the size each way, so a 2×1 box takes points within ±1 in x
        // and ±0.5 in y.
        gameObject.AddComponent<BoxCollider2D>().size = new Vector2(width, height);
        return gameObject;
    }

    static AudioClip Clip(string name) => new AudioClip { name = name };

    static void Bubbles<T>(string speedField, float y) where T : Component, new()
    {
        for (int i = 0; i < 3; i++)
        {
            // Three objects, all named "Bubble", go at x -10, 0 and 10 and y, y+3 and y+6, with
            // speeds 2, 3 and 4. The field must be a float.
            Wire(Make("Bubble", -10f + 10f * i, y + 3f * i).AddComponent<T>(), speedField, 2f + i);
        }
    }

    /// <summary>
    /// Sets a script's field by name, as the Inspector would.
    /// </summary>
    static void Wire(object script, string field, object value)
    {
        // GetField finds only public fields. An unknown name gives null and throws, and a value of
        // the wrong type throws ArgumentException.
        script.GetType().GetField(field).SetValue(script, value);
    }
}
