using System;
using System.IO;
using System.Runtime.Serialization;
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
        PlayTreasure("Treasure1E", 3);
        Run("press Home", "press Fish", "press FishEasy");
        FishSpawn game = Script<FishSpawn>("Game");
        game.greenFishCount = 2;
        game.LevelCheck();

        Run("press Home", "press TreasureSelectMenu");
        Assert.Equal(new[] { 1, 2, 3 }, StarsShown(1));
        Run("press Home", "press Fish");
        Assert.Equal("1", Script<UnityEngine.UI.Text>("BestEasy").text);
    }

    [Fact]
    public void FileOfAnotherTypeIsRefused()
    {
        // A refused file stays open, so each loader gets a file of its own.
        foreach (string button in new[] { "TreasureSelectMenu", "Fish" })
        {
            Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName;
            using (FileStream file = File.Create(Application.persistentDataPath + "/GameInfo.dat"))
            {
                new BinaryFormatter().Serialize(file, new NotGameInfo());
            }
            Assert.Throws<SerializationException>(() => Run("press " + button));
            Run("press Home");
        }
    }

    [Serializable]
    class NotGameInfo
    {
    }
}
