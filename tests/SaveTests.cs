/*
 * Checks that the shared save file holds up across both games. A fish-level finish must keep the
 * treasure stars saved earlier. A file holding some other serialized type must be logged as a
 * SerializationException, while the menus still open with no stars and zero bests.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;
using Xunit;

/// <summary>
/// The one save file, GameInfo.dat, that both games write.
/// </summary>
public class SaveTests : GameTest
{
    [Fact]
    public void FishSavesKeepTheTreasureBests()
    {
        // Three stars on the first easy treasure level are saved before the fish game writes the
        // same file.
        PlayTreasure("Treasure1E", 3);
        Run("press Home", "press Fish", "press FishEasy");
        FishSpawn game = Script<FishSpawn>("Game");
        // Two green catches are expected to pass level one, giving the easy best of 1 checked
        // below.
        game.greenFishCount = 2;
        game.LevelCheck();

        Run("press Home", "press TreasureSelectMenu");
        Assert.Equal(new[] { 1, 2, 3 }, StarsShown(1));
        Run("press Home", "press Fish");
        Assert.Equal("1", Script<UnityEngine.UI.Text>("BestEasy").text);
    }

    [Fact]
    public void FileOfAnotherTypeIsRefusedAndTheGameGoesOn()
    {
        WriteNotGameInfo();
        Assert.Contains("SerializationException: Unexpected type in save file", Printed("press TreasureSelectMenu"));
        Assert.Equal("TreasureSelect", Scene);
        // None of the 40 star slots may show once the file is refused.
        Assert.DoesNotContain(Enumerable.Range(1, 40), i => Shown("starL" + i).Length > 0);

        Assert.Contains("SerializationException", Printed("press Home", "press Fish"));
        Assert.Equal("0", Script<UnityEngine.UI.Text>("BestEasy").text);
        Assert.Equal("0", Script<UnityEngine.UI.Text>("BestNormal").text);
        Run("press FishEasy");
        Assert.Equal("Play", Scene);

        Assert.DoesNotContain("Exception", Printed("press Home", "press TreasureSelectMenu"));

        // A treasure level that met the file still saves its finish.
        WriteNotGameInfo();
        Run("press Home");
        PlayTreasure("Treasure1E", 3);
        Assert.DoesNotContain("Exception", Printed("press Home", "press TreasureSelectMenu"));
        Assert.Equal(new[] { 1, 2, 3 }, StarsShown(1));
    }

    static void WriteNotGameInfo()
    {
        // File.Create truncates any existing save, so only the foreign object remains.
        using (FileStream file = File.Create(Application.persistentDataPath + "/GameInfo.dat"))
        {
            new BinaryFormatter().Serialize(file, new NotGameInfo());
        }
    }

    [Serializable]
    class NotGameInfo
    {
    }
}
