/*
 * Drives the game through the example's commands, one test per job of the game: the scene buttons,
 * the banner, the privacy link, treasure scoring and stars, fish difficulty and levels, and moving
 * scenery. GameTest starts every test on a fresh Menu with an empty save folder. The asserts read
 * scene names, printed lines, shown objects and Text values. A few tests reach into a script and
 * call LevelCheck directly, which gets to an end state without playing it through. Each frame is
 * 1/30 s, so "wait 1" runs 30 frames.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// One test a job of the game, typed as a player would through the example's scenes.
/// </summary>
public class JobTests : GameTest
{
    [Fact]
    public void ButtonsOpenTheirScenesAndReplayRestarts()
    {
        // The two arrays are parallel: the E buttons open the plain level names and the N buttons
        // open the underscored ones, each button matching the level at its own index.
        string[] buttons = { "Treasure1E", "Treasure2E", "Treasure3E", "Treasure4E", "Treasure1N", "Treasure2N", "Treasure3N", "Treasure4N" };
        string[] levels = { "TreasureHunt", "TreasureChest2", "TreasureChest3", "TreasureChest4", "TreasureHunt_1", "TreasureChest_2", "TreasureChest_3", "TreasureChest_4" };
        for (int i = 0; i < buttons.Length; i++)
        {
            Run("press TreasureSelectMenu");
            Assert.Equal("TreasureSelect", Scene);
            Run("press " + buttons[i]);
            Assert.Equal(levels[i], Scene);
            Run("press Home");
            Assert.Equal("Menu", Scene);
        }
        Run("press Fish");
        Assert.Equal("FishCatchSelect", Scene);

        // "wait 2" runs 60 frames, which is enough for the player to pass x 9. Replay loads the
        // same scene again, and LoadScene destroys and rebuilds every object, so the player starts
        // back near 0.
        Run("press Home", "press TreasureSelectMenu", "press Treasure3N", "wait 2");
        Assert.True(Script<PlayerMove>("Player").transform.position.x > 9f);
        Run("press Replay");
        Assert.Equal("TreasureChest_3", Scene);
        Assert.True(Script<PlayerMove>("Player").transform.position.x < 1f);
    }

    [Fact]
    public void BannerShowsWithTheMenuAndGoesWithIt()
    {
        // Leaving Menu destroys its objects, and Destroy calls OnDestroy on the awoken BannerAd.
        // TreasureSelect builds no banner, so no new request is printed.
        string leaving = Printed("press TreasureSelectMenu");
        Assert.Contains("Banner YOUR_ADMOB_BANNER_AD_UNIT_ID destroyed", leaving);
        Assert.DoesNotContain("requested", leaving);
        Assert.Contains("Banner YOUR_ADMOB_BANNER_AD_UNIT_ID requested, shown at the Top", Printed("press Home"));
    }

    [Fact]
    public void PolicyOpensThePrivacyPage()
    {
        // Trim drops the newline that WriteLine adds.
        Assert.Equal("Opening https://studio.example/privacy", Printed("press OpenURL").Trim());
    }

    [Fact]
    public void TreasureMenuShowsEachBestAsStars()
    {
        Run("press TreasureSelectMenu");
        // The save folder is fresh, so no best score exists yet and none of the 40 stars shows.
        Assert.DoesNotContain(Enumerable.Range(1, 40), i => Shown("starL" + i).Length > 0);

        PlayTreasure("Treasure2E", 2);
        Run("press Home", "press TreasureSelectMenu");
        // Treasure2E scores into the second row of ten, stars 11 to 20. Taking two chests shows 11
        // and 12, and the next line checks that no other star in any row is shown.
        Assert.Equal(new[] { 11, 12 }, StarsShown(11));
        Assert.Equal(2, Enumerable.Range(1, 40).Count(i => Shown("starL" + i).Length > 0));

        // A worse result keeps the best.
        PlayTreasure("Treasure2E", 1);
        Run("press Home", "press TreasureSelectMenu");
        Assert.Equal(new[] { 11, 12 }, StarsShown(11));
    }

    [Fact]
    public void TreasureLevelCollectsChestsAndScoresTheFinish()
    {
        Run("press TreasureSelectMenu", "press Treasure1E", "wait 0.2");
        Transform fish = GameObject.Find("GLeft").transform;
        float before = fish.position.x;
        // The tapped fish is expected to jump more than 3 units left at once. The loop then waits,
        // in steps of 0.1 s and for at most 6 s, until the fish has come back past x 200.
        Run("tap GLeft");
        Assert.True(fish.position.x < before - 3f);
        for (int i = 0; i < 60 && fish.position.x < 200f; i++)
        {
            Run("wait 0.1");
        }
        before = fish.position.x;
        Run("wait 0");
        // From there one frame moves the fish 0.4 to 0.6 units left, which is about 15 units a
        // second at 30 frames a second.
        Assert.InRange(fish.position.x - before, -0.6f, -0.4f);

        Run("wait 3");
        Vector3 chest = Shown("Treasure")[0].transform.position;
        Run("tap Treasure");
        // Of the five chests the tapped one is gone, so both the count text and the shown chests
        // come to 4.
        Assert.Equal("4", Script<Text>("ChestCount").text);
        Assert.Equal(4, Shown("Treasure").Length);
        Vector3 bubble = GameObject.Find("TreasureBubble(Clone)").transform.position;
        // The bubble is cloned from the TreasureBubble prefab at the chest's x.
        Assert.Equal(chest.x, bubble.x);
        Run("wait 1");
        Assert.True(GameObject.Find("TreasureBubble(Clone)").transform.position.y > bubble.y + 1f);

        Run("wait 45");
        // After 45 more seconds the player has passed the ResultPanel's x of 217.1, and only star1
        // shows for the single chest taken.
        Assert.True(Script<PlayerMove>("Player").transform.position.x >= 217.1f);
        Assert.Single(Shown("ResultPanel"));
        Assert.Equal(new[] { "star1" }, Enumerable.Range(1, 5).Select(i => "star" + i).Where(s => Shown(s).Length > 0));
        Run("press Home", "press TreasureSelectMenu");
        Assert.Equal(new[] { 1 }, StarsShown(1));
    }

    [Fact]
    public void FishSelectShowsBestsAndStartsTheChosenDifficulty()
    {
        Run("press Fish");
        Assert.Equal("0", Script<Text>("BestEasy").text);
        Assert.Equal("0", Script<Text>("BestNormal").text);
        Run("press FishNormal");
        Assert.Equal("Play", Scene);

        // Normal needs the goal exactly: one green too many ends the game, with no level passed.
        FishSpawn game = Script<FishSpawn>("Game");
        // Setting the count and calling LevelCheck skips play. A goal of 2 in Normal means 3 ends
        // the game, and the best score stays 0.
        game.greenFishCount = 3;
        game.LevelCheck();
        Assert.Single(Shown("GameOverPanel"));
        Run("press Fish");
        Assert.Equal("0", Script<Text>("BestNormal").text);

        Run("press FishNormal");
        game = Script<FishSpawn>("Game");
        // Exactly 2 passes the level, so Normal's best becomes 1 while Easy's stays 0.
        game.greenFishCount = 2;
        game.LevelCheck();
        Run("press Fish");
        Assert.Equal("0", Script<Text>("BestEasy").text);
        Assert.Equal("1", Script<Text>("BestNormal").text);
        Run("press Home");
        Assert.Equal("Menu", Scene);
    }

    [Fact]
    public void FishGameCountsTappedFishAndMovesToTheNextLevel()
    {
        Run("press Fish", "press FishEasy", "wait 1");
        Assert.Equal("Green: 2", Script<Text>("BigLevel").text);
        Assert.Equal("Level 1: Green: 2", Script<Text>("SmallLevel").text);
        // At 3.8 s the level banner has cleared and no fish exists yet. By 4.1 s one fish has
        // appeared at x -9.5 to -8, which the camera's view of about ±17.8 still shows.
        Run("wait 2.8");
        Assert.Equal("", Script<Text>("BigLevel").text);
        Assert.DoesNotContain(SceneObjects(), g => g.name.EndsWith("Fish(Clone)"));
        Run("wait 0.3");
        GameObject first = Assert.Single(SceneObjects(), g => g.name.EndsWith("Fish(Clone)"));
        Assert.InRange(first.transform.position.x, -9.5f, -8f);

        // The loop is capped at 300 rounds, or 150 s of game time. A tap when no green fish is on
        // screen only prints that it is not on screen.
        for (int i = 0; i < 300 && Script<Text>("greenText").text == "0"; i++)
        {
            Run("wait 0.5", "tap GreenFish(Clone)");
        }
        Assert.Equal("1", Script<Text>("greenText").text);
        Assert.Single(Shown("bigBubbleGR(Clone)"));
        // Level 1 asks for two greens, so passing it leaves two green bubbles shown.
        for (int i = 0; i < 300 && Script<Text>("SmallLevel").text.StartsWith("Level 1:"); i++)
        {
            Run("wait 0.5", "tap GreenFish(Clone)");
        }
        Assert.StartsWith("Level 2:", Script<Text>("SmallLevel").text);
        Assert.Equal(2, Shown("bigBubbleGR(Clone)").Length);

        Run("press Fish");
        Assert.Equal("1", Script<Text>("BestEasy").text);
    }

    [Fact]
    public void SceneryMovesAndWraps()
    {
        Transform menuBubble = GameObject.Find("Bubble").transform;
        // The first "Bubble" built has speed 2. After three frames it has passed the top and
        // wrapped down to between -16 and -15.
        menuBubble.position = new Vector2(-10f, 13.99f);
        Run("wait 0.1");
        Assert.InRange(menuBubble.position.y, -16f, -15f);

        Run("press TreasureSelectMenu", "press Treasure1E");
        Transform water = GameObject.Find("Water").transform;
        Transform bubble = GameObject.Find("Bubble").transform;
        // Shown keeps scene order, so index 2 is the third chest, the one given ChestMovement.
        Transform chest = Shown("Treasure")[2].transform;
        Vector3 waterAt = water.position, bubbleAt = bubble.position, chestAt = chest.position;
        Run("wait 1");
        // In one second the water moves 10 units left, the bubble rises 2 at its speed of 2, and
        // the chest drifts +0.8 in x and -0.1 in y.
        Assert.InRange(water.position.x - waterAt.x, -10.1f, -9.9f);
        Assert.InRange(bubble.position.y - bubbleAt.y, 1.9f, 2.1f);
        Assert.InRange(chest.position.x - chestAt.x, 0.79f, 0.81f);
        Assert.InRange(chest.position.y - chestAt.y, -0.11f, -0.09f);

        water.position = new Vector2(-69.6f, -10f);
        bubble.position = new Vector2(-10f, 24.99f);
        Run("wait 0.1");
        // Placed just past their limits, the water jumps to x 67 to 68.04 and the bubble to y 6 to
        // 6.3 within three frames.
        Assert.InRange(water.position.x, 67f, 68.04f);
        Assert.InRange(bubble.position.y, 6f, 6.3f);
    }
}
