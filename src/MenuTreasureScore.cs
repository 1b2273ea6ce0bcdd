/*
 * Shows the saved results of eight treasure levels as eight rows of five star objects. Awake loads
 * the per-level values from the same save file PlayerMove writes, and Start, which runs later,
 * turns each row's stars on or off. Each value is a count from 0 to 5, and a row lights 5 minus
 * that count stars from the left: 5 shows none and 0 shows all five. With no save file the field
 * defaults stay in place, so unless the Inspector changes Level1EasyStars every row starts blank.
 */
using UnityEngine;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;

public class MenuTreasureScore : MonoBehaviour
{
    /// <summary>
    /// This is public, so an Inspector value replaces the 5 when no save file exists. A loaded file
    /// always overwrites it in Load. The expected range is 0 to 5, and 5 means no stars.
    /// </summary>
    public int Level1EasyStars = 5;
    /// <summary>
    /// These seven fields use the same 0 to 5 scale. Each one takes the Saved…Score field that Load
    /// assigns to it, and Start gives each its own row of stars.
    /// </summary>
    int l1N = 5;
    int l2E = 5;
    int l2N = 5;
    int l3E = 5;
    int l3N = 5;
    int l4E = 5;
    int l4N = 5;

    /// <summary>
    /// starL1 to starL5 form the row driven by Level1EasyStars. Each later group of five follows
    /// the next count field in declaration order.
    /// </summary>
    public GameObject starL1;
    public GameObject starL2;
    public GameObject starL3;
    public GameObject starL4;
    public GameObject starL5;

    /// <summary>
    /// This row, starL6 to starL10, is driven by l1N.
    /// </summary>
    public GameObject starL6;
    public GameObject starL7;
    public GameObject starL8;
    public GameObject starL9;
    public GameObject starL10;

    /// <summary>
    /// This row, starL11 to starL15, is driven by l2E.
    /// </summary>
    public GameObject starL11;
    public GameObject starL12;
    public GameObject starL13;
    public GameObject starL14;
    public GameObject starL15;

    /// <summary>
    /// This row, starL16 to starL20, is driven by l2N.
    /// </summary>
    public GameObject starL16;
    public GameObject starL17;
    public GameObject starL18;
    public GameObject starL19;
    public GameObject starL20;

    /// <summary>
    /// This row, starL21 to starL25, is driven by l3E.
    /// </summary>
    public GameObject starL21;
    public GameObject starL22;
    public GameObject starL23;
    public GameObject starL24;
    public GameObject starL25;

    /// <summary>
    /// This row, starL26 to starL30, is driven by l3N.
    /// </summary>
    public GameObject starL26;
    public GameObject starL27;
    public GameObject starL28;
    public GameObject starL29;
    public GameObject starL30;

    /// <summary>
    /// This row, starL31 to starL35, is driven by l4E.
    /// </summary>
    public GameObject starL31;
    public GameObject starL32;
    public GameObject starL33;
    public GameObject starL34;
    public GameObject starL35;

    /// <summary>
    /// This row, starL36 to starL40, is driven by l4N. Every one of the forty references must be
    /// assigned in the Inspector, or the SetActive calls for that row throw.
    /// </summary>
    public GameObject starL36;
    public GameObject starL37;
    public GameObject starL38;
    public GameObject starL39;
    public GameObject starL40;
    // Start is called before the first frame update
    void Start()
    {
        // Each of the eight chains maps a value v in 0..5 to 5 − v active stars, counted from the
        // first star of the row. For example, v = 2 activates the first three stars and hides the
        // last two. A value outside 0..5 matches no branch and leaves the row as the scene set it.
        if (Level1EasyStars == 5)
        {
            // Value 5 is the default when nothing has been saved, so the whole row is hidden.
            starL1.SetActive(false);
            starL2.SetActive(false);
            starL3.SetActive(false);
            starL4.SetActive(false);
            starL5.SetActive(false);
        }
        else if (Level1EasyStars == 4)
        {
            starL1.SetActive(true);
            starL2.SetActive(false);
            starL3.SetActive(false);
            starL4.SetActive(false);
            starL5.SetActive(false);
        }
        else if (Level1EasyStars == 3)
        {
            starL1.SetActive(true);
            starL2.SetActive(true);
            starL3.SetActive(false);
            starL4.SetActive(false);
            starL5.SetActive(false);
        }
        else if (Level1EasyStars == 2)
        {
            starL1.SetActive(true);
            starL2.SetActive(true);
            starL3.SetActive(true);
            starL4.SetActive(false);
            starL5.SetActive(false);
        }
        else if (Level1EasyStars == 1)
        {
            // Value 1 gives 5 − 1 = 4 stars: the first four show and only the fifth stays hidden.
            starL1.SetActive(true);
            starL2.SetActive(true);
            starL3.SetActive(true);
            starL4.SetActive(true);
            starL5.SetActive(false);
        }
        else if (Level1EasyStars == 0)
        {
            // Value 0 lights the full row. It is the lowest value PlayerMove can store, because it
            // clamps its count at 0 before saving.
            starL1.SetActive(true);
            starL2.SetActive(true);
            starL3.SetActive(true);
            starL4.SetActive(true);
            starL5.SetActive(true);
        }

        // The same mapping applies to l1N. For example, l1N = 3 shows starL6 and starL7 and hides
        // starL8 to starL10.
        if (l1N == 5)
        {
            starL6.SetActive(false);
            starL7.SetActive(false);
            starL8.SetActive(false);
            starL9.SetActive(false);
            starL10.SetActive(false);
        }
        else if (l1N == 4)
        {
            starL6.SetActive(true);
            starL7.SetActive(false);
            starL8.SetActive(false);
            starL9.SetActive(false);
            starL10.SetActive(false);
        }
        else if (l1N == 3)
        {
            starL6.SetActive(true);
            starL7.SetActive(true);
            starL8.SetActive(false);
            starL9.SetActive(false);
            starL10.SetActive(false);
        }
        else if (l1N == 2)
        {
            starL6.SetActive(true);
            starL7.SetActive(true);
            starL8.SetActive(true);
            starL9.SetActive(false);
            starL10.SetActive(false);
        }
        else if (l1N == 1)
        {
            starL6.SetActive(true);
            starL7.SetActive(true);
            starL8.SetActive(true);
            starL9.SetActive(true);
            starL10.SetActive(false);
        }
        else if (l1N == 0)
        {
            starL6.SetActive(true);
            starL7.SetActive(true);
            starL8.SetActive(true);
            starL9.SetActive(true);
            starL10.SetActive(true);
        }

        // The same mapping applies to l2E. For example, l2E = 1 shows starL11 to starL14 and hides
        // starL15.
        if (l2E == 5)
        {
            starL11.SetActive(false);
            starL12.SetActive(false);
            starL13.SetActive(false);
            starL14.SetActive(false);
            starL15.SetActive(false);
        }
        else if (l2E == 4)
        {
            starL11.SetActive(true);
            starL12.SetActive(false);
            starL13.SetActive(false);
            starL14.SetActive(false);
            starL15.SetActive(false);
        }
        else if (l2E == 3)
        {
            starL11.SetActive(true);
            starL12.SetActive(true);
            starL13.SetActive(false);
            starL14.SetActive(false);
            starL15.SetActive(false);
        }
        else if (l2E == 2)
        {
            starL11.SetActive(true);
            starL12.SetActive(true);
            starL13.SetActive(true);
            starL14.SetActive(false);
            starL15.SetActive(false);
        }
        else if (l2E == 1)
        {
            starL11.SetActive(true);
            starL12.SetActive(true);
            starL13.SetActive(true);
            starL14.SetActive(true);
            starL15.SetActive(false);
        }
        else if (l2E == 0)
        {
            starL11.SetActive(true);
            starL12.SetActive(true);
            starL13.SetActive(true);
            starL14.SetActive(true);
            starL15.SetActive(true);
        }

        // l2N follows the same scale on starL16 to starL20. For example, l2N = 4 shows only
        // starL16.
        if (l2N == 5)
        {
            starL16.SetActive(false);
            starL17.SetActive(false);
            starL18.SetActive(false);
            starL19.SetActive(false);
            starL20.SetActive(false);
        }
        else if (l2N == 4)
        {
            starL16.SetActive(true);
            starL17.SetActive(false);
            starL18.SetActive(false);
            starL19.SetActive(false);
            starL20.SetActive(false);
        }
        else if (l2N == 3)
        {
            starL16.SetActive(true);
            starL17.SetActive(true);
            starL18.SetActive(false);
            starL19.SetActive(false);
            starL20.SetActive(false);
        }
        else if (l2N == 2)
        {
            starL16.SetActive(true);
            starL17.SetActive(true);
            starL18.SetActive(true);
            starL19.SetActive(false);
            starL20.SetActive(false);
        }
        else if (l2N == 1)
        {
            starL16.SetActive(true);
            starL17.SetActive(true);
            starL18.SetActive(true);
            starL19.SetActive(true);
            starL20.SetActive(false);
        }
        else if (l2N == 0)
        {
            starL16.SetActive(true);
            starL17.SetActive(true);
            starL18.SetActive(true);
            starL19.SetActive(true);
            starL20.SetActive(true);
        }

        // l3E follows the same scale on starL21 to starL25. For example, l3E = 0 shows all five.
        if (l3E == 5)
        {
            starL21.SetActive(false);
            starL22.SetActive(false);
            starL23.SetActive(false);
            starL24.SetActive(false);
            starL25.SetActive(false);
        }
        else if (l3E == 4)
        {
            starL21.SetActive(true);
            starL22.SetActive(false);
            starL23.SetActive(false);
            starL24.SetActive(false);
            starL25.SetActive(false);
        }
        else if (l3E == 3)
        {
            starL21.SetActive(true);
            starL22.SetActive(true);
            starL23.SetActive(false);
            starL24.SetActive(false);
            starL25.SetActive(false);
        }
        else if (l3E == 2)
        {
            starL21.SetActive(true);
            starL22.SetActive(true);
            starL23.SetActive(true);
            starL24.SetActive(false);
            starL25.SetActive(false);
        }
        else if (l3E == 1)
        {
            starL21.SetActive(true);
            starL22.SetActive(true);
            starL23.SetActive(true);
            starL24.SetActive(true);
            starL25.SetActive(false);
        }
        else if (l3E == 0)
        {
            starL21.SetActive(true);
            starL22.SetActive(true);
            starL23.SetActive(true);
            starL24.SetActive(true);
            starL25.SetActive(true);
        }

        // l3N follows the same scale on starL26 to starL30. For example, l3N = 2 shows starL26 to
        // starL28.
        if (l3N == 5)
        {
            starL26.SetActive(false);
            starL27.SetActive(false);
            starL28.SetActive(false);
            starL29.SetActive(false);
            starL30.SetActive(false);
        }
        else if (l3N == 4)
        {
            starL26.SetActive(true);
            starL27.SetActive(false);
            starL28.SetActive(false);
            starL29.SetActive(false);
            starL30.SetActive(false);
        }
        else if (l3N == 3)
        {
            starL26.SetActive(true);
            starL27.SetActive(true);
            starL28.SetActive(false);
            starL29.SetActive(false);
            starL30.SetActive(false);
        }
        else if (l3N == 2)
        {
            starL26.SetActive(true);
            starL27.SetActive(true);
            starL28.SetActive(true);
            starL29.SetActive(false);
            starL30.SetActive(false);
        }
        else if (l3N == 1)
        {
            starL26.SetActive(true);
            starL27.SetActive(true);
            starL28.SetActive(true);
            starL29.SetActive(true);
            starL30.SetActive(false);
        }
        else if (l3N == 0)
        {
            starL26.SetActive(true);
            starL27.SetActive(true);
            starL28.SetActive(true);
            starL29.SetActive(true);
            starL30.SetActive(true);
        }

        // l4E follows the same scale on starL31 to starL35. For example, l4E = 3 shows starL31 and
        // starL32.
        if (l4E == 5)
        {
            starL31.SetActive(false);
            starL32.SetActive(false);
            starL33.SetActive(false);
            starL34.SetActive(false);
            starL35.SetActive(false);
        }
        else if (l4E == 4)
        {
            starL31.SetActive(true);
            starL32.SetActive(false);
            starL33.SetActive(false);
            starL34.SetActive(false);
            starL35.SetActive(false);
        }
        else if (l4E == 3)
        {
            starL31.SetActive(true);
            starL32.SetActive(true);
            starL33.SetActive(false);
            starL34.SetActive(false);
            starL35.SetActive(false);
        }
        else if (l4E == 2)
        {
            starL31.SetActive(true);
            starL32.SetActive(true);
            starL33.SetActive(true);
            starL34.SetActive(false);
            starL35.SetActive(false);
        }
        else if (l4E == 1)
        {
            starL31.SetActive(true);
            starL32.SetActive(true);
            starL33.SetActive(true);
            starL34.SetActive(true);
            starL35.SetActive(false);
        }
        else if (l4E == 0)
        {
            starL31.SetActive(true);
            starL32.SetActive(true);
            starL33.SetActive(true);
            starL34.SetActive(true);
            starL35.SetActive(true);
        }

        // This last chain applies the same scale to l4N on starL36 to starL40. With the default of
        // 5, all five stay hidden.
        if (l4N == 5)
        {
            starL36.SetActive(false);
            starL37.SetActive(false);
            starL38.SetActive(false);
            starL39.SetActive(false);
            starL40.SetActive(false);
        }
        else if (l4N == 4)
        {
            starL36.SetActive(true);
            starL37.SetActive(false);
            starL38.SetActive(false);
            starL39.SetActive(false);
            starL40.SetActive(false);
        }
        else if (l4N == 3)
        {
            starL36.SetActive(true);
            starL37.SetActive(true);
            starL38.SetActive(false);
            starL39.SetActive(false);
            starL40.SetActive(false);
        }
        else if (l4N == 2)
        {
            starL36.SetActive(true);
            starL37.SetActive(true);
            starL38.SetActive(true);
            starL39.SetActive(false);
            starL40.SetActive(false);
        }
        else if (l4N == 1)
        {
            starL36.SetActive(true);
            starL37.SetActive(true);
            starL38.SetActive(true);
            starL39.SetActive(true);
            starL40.SetActive(false);
        }
        else if (l4N == 0)
        {
            starL36.SetActive(true);
            starL37.SetActive(true);
            starL38.SetActive(true);
            starL39.SetActive(true);
            starL40.SetActive(true);
        }
    }
    /// <summary>
    /// Load runs here rather than in Start so the count fields are filled before Start reads them.
    /// Unity calls a component's Awake before its Start.
    /// </summary>
    void Awake()
    {
        Load();
    }
    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// Reads the file PlayerMove.Save writes and copies only the eight level counts. The difficulty
    /// and best fields in the record are not used here. If the file is missing, no field changes
    /// and the defaults remain.
    /// </summary>
    public void Load()
    {
        // The path is built the same way in PlayerMove, so both classes always read and write one
        // shared file under the platform's persistent data folder.
        if (File.Exists(Application.persistentDataPath + "/GameInfo.dat"))
        {
            BinaryFormatter bF = new BinaryFormatter();
            // With this binder set, a stream naming any type other than GameInfoData throws
            // SerializationException. That exception, like any read error from Deserialize, is not
            // caught here and propagates to the caller, which is Awake on scene load.
            bF.Binder = new GameInfoDataBinder();
            using FileStream fs = File.Open(Application.persistentDataPath + "/GameInfo.dat", FileMode.Open);
            // The returned object is cast straight to GameInfoData, and every field below is read
            // from it.
            GameInfoData data = (GameInfoData)bF.Deserialize(fs);
            // Closing here ends file access before the fields are copied. The using declaration
            // disposes the stream again when the block ends.
            fs.Close();

            // This pairing decides which stored level appears on which star row. Swapping a line
            // would show one level's result on another level's row.
            Level1EasyStars = data.SavedLevel1EasyScore;
            l1N = data.SavedLevel1NormalScore;
            l2E = data.SavedLevel2EasyScore;
            l2N = data.SavedLevel2NormalScore;
            l3E = data.SavedLevel3EasyScore;
            l3N = data.SavedLevel3NormalScore;
            l4E = data.SavedLevel4EasyScore;
            l4N = data.SavedLevel4NormalScore;
        }
    }
}
