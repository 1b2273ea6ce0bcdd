using System.Collections.Generic;
using System.Linq;
using Xunit;

/// <summary>
/// The fish levels' goals and the treasure levels' saving, as the game runs them.
/// </summary>
public class RuleTests : GameTest
{
    static readonly string[] Colours = { "red", "grey", "orange", "green", "yellow", "purple" };

    [Fact]
    public void LevelOneNormalSavesItsBest()
    {
        PlayTreasure("Treasure1N", 5);
        Run("press Home", "press TreasureSelectMenu");
        Assert.Equal(new[] { 6, 7, 8, 9, 10 }, StarsShown(6));
        Assert.Empty(StarsShown(1));
    }

    /// <summary>
    /// Every variant of every level: one short of any colour shown keeps the level, and the goal
    /// shown, with a colour outside it caught too, moves on (after level 10, to the winner panel).
    /// </summary>
    [Theory]
    [InlineData("FishEasy")]
    [InlineData("FishNormal")]
    public void EachLevelMovesOnAtTheGoalItShows(string difficulty)
    {
        int[] variants = { 1, 2, 2, 3, 1, 2, 2, 1, 1, 2 };
        for (int level = 1; level <= 10; level++)
        {
            for (int variant = 1; variant <= variants[level - 1]; variant++)
            {
                Run("press Fish", "press " + difficulty);
                FishSpawn game = Script<FishSpawn>("Game");
                for (int passed = 1; passed < level; passed++)
                {
                    Catch(game, Goal(game));
                }
                Assert.Equal(level, Level(game));
                while (game.randomLevel != variant)
                {
                    game.LevelSelectF();
                }
                Dictionary<string, int> goal = Goal(game);
                foreach (string colour in goal.Keys)
                {
                    Catch(game, new Dictionary<string, int>(goal) { [colour] = goal[colour] - 1 });
                    Assert.Equal(level, Level(game));
                }
                Dictionary<string, int> caught = new Dictionary<string, int>(goal);
                foreach (string other in Colours.Where(c => !goal.ContainsKey(c)).Take(1))
                {
                    caught[other] = 1;
                }
                Catch(game, caught);
                Assert.Empty(Shown("GameOverPanel"));
                Assert.Equal(level == 10 ? 10 : level + 1, Level(game));
                Assert.Equal(level == 10, Shown("WinnerPanel").Length == 1);
            }
        }
    }

    static int Level(FishSpawn game) => int.Parse(game.SmallLevel.text.Split(':')[0].Substring("Level ".Length));

    /// <summary>
    /// The goal as the level's text shows it, colour by colour.
    /// </summary>
    static Dictionary<string, int> Goal(FishSpawn game)
    {
        return game.SmallLevel.text.Split(": ", 2)[1].Split(", ").Select(part => part.Split(": "))
            .ToDictionary(part => part[0].ToLowerInvariant(), part => int.Parse(part[1]));
    }

    /// <summary>
    /// Sets the catches of each colour, as taps would have counted them, and has the game check them.
    /// </summary>
    static void Catch(FishSpawn game, Dictionary<string, int> counts)
    {
        foreach (string colour in Colours)
        {
            typeof(FishSpawn).GetField(colour + "FishCount").SetValue(game, counts.GetValueOrDefault(colour));
        }
        game.LevelCheck();
    }
}
