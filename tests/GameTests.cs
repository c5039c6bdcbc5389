/*
 * Checks the game end to end through the example host: each test types commands, and the
 * assertions read the changes the host printed for each one. Engine, Console and PlayerPrefs are
 * static and shared, so tests run one at a time and the constructor resets the saved day to 0
 * before each test. Play restarts the host, loads House from the menu and captures every command's
 * output separately; PlayTyped instead feeds all input through Main, as a player would.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    /// <summary>
    /// Four quest objects, each looked at and then pressed; the odd indices 1, 3, 5 and 7 hold the
    /// presses that show the Alarm, Clothes, Food and Keys marks.
    /// </summary>
    static readonly string[] FourQuests = { "look Alarm", "press E", "look Washing Machine", "press E", "look Fridge", "press E", "look Key Case", "press E" };

    public GameTests()
    {
        PlayerPrefs.SetInt("day", 0);
    }

    // Starts the example, loads the house from the menu, plays the commands and returns what each one printed.
    static string[] Play(params string[] commands)
    {
        Program.Start();
        // This load prints before capture starts, so its scene line is in none of the results.
        Program.Run("click LevelLoader.LoadLevel House");
        return commands.Select(command =>
        {
            // A fresh writer per command keeps result i to command i alone.
            StringWriter screen = new StringWriter();
            Console.SetOut(screen);
            Program.Run(command);
            return screen.ToString();
        }).ToArray();
    }

    // Runs the example on typed input, as a player starts it, and returns all it printed.
    static string PlayTyped(string input)
    {
        Console.SetIn(new StringReader(input));
        StringWriter screen = new StringWriter();
        Console.SetOut(screen);
        Program.Main();
        return screen.ToString();
    }

    [Fact]
    public void MenuLoadsTheHouseByNameOpensTheUrlAndQuits()
    {
        Assert.StartsWith("scene House\n", PlayTyped("click LevelLoader.LoadLevel House\n"));
        // QuitGame ends Main's loop, so the LoadLevel after it is never read and only the URL is
        // printed.
        Assert.Equal("https://example.com\n", PlayTyped("click LevelLoader.URL https://example.com\nclick LevelLoader.QuitGame\nclick LevelLoader.LoadLevel House\n"));
    }

    [Fact]
    public void LookingAtAnObjectShowsItsTag()
    {
        Assert.Contains("Tag says \"Oven\"", Play("look Oven")[0]);
    }

    [Theory]
    [InlineData("Door")]
    [InlineData("Drawer")]
    [InlineData("Oven")]
    [InlineData("Curtain")]
    [InlineData("Wardrobe")]
    [InlineData("Key Case")]
    [InlineData("Fridge")]
    [InlineData("Washing Machine")]
    public void EOpensAndClosesIt(string tag)
    {
        string[] screen = Play("look " + tag, "press E", "press E", "press E");
        Assert.Contains(tag + " state 1", screen[1]);
        Assert.Contains(tag + " state 2", screen[2]);
        Assert.Contains(tag + " state 1", screen[3]);
    }

    [Theory]
    [InlineData("Light", "Lamp")]
    [InlineData("Television", "Screen")]
    public void ESwitchesItOnAndOff(string tag, string shown)
    {
        string[] screen = Play("look " + tag, "press E", "press E");
        Assert.Contains(shown + " is shown", screen[1]);
        Assert.Contains(shown + " is hidden", screen[2]);
    }

    [Fact]
    public void QuestsShowTheirMarksAndTheExitOpensOnlyAtFiftyPoints()
    {
        string[] screen = Play(FourQuests.Concat(new[] { "walk End", "look Bag", "press E", "walk End" }).ToArray());
        Assert.Contains("Alarm done is shown", screen[1]);
        Assert.Contains("Clothes done is shown", screen[3]);
        Assert.Contains("Food done is shown", screen[5]);
        Assert.Contains("Keys done is shown", screen[7]);
        // Index 8 is the first walk into the exit with the bag still left, so the house mark must
        // not change yet.
        Assert.DoesNotContain("House done", screen[8]);
        Assert.Contains("Bag is hidden\nBag done is shown", screen[10]);
        Assert.Contains("House done is shown", screen[11]);
    }

    [Fact]
    public void FinishingTheDaySavesItAndELoadsTheNextDayWithLessTime()
    {
        // Indices: 10 walks into the exit, 11 presses E, which shows the loading screen, and 12
        // waits until House loads again for day 1.
        string[] screen = Play(FourQuests.Concat(new[] { "look Bag", "press E", "walk End", "press E", "wait 1" }).ToArray());
        Assert.Contains("End panel state 1\nMessage says \"Congratulations, you didn't get fired.\"", screen[10]);
        Assert.Contains("Loading screen is shown", screen[11]);
        Assert.Contains("scene House", screen[12]);
        Assert.Contains("Time says \"50 seconds remaining.\"", screen[12]);
    }

    [Fact]
    public void RunningOutOfTimeFiresAndEStartsAgainFromDayZero()
    {
        PlayerPrefs.SetInt("day", 2);
        // On day 2 the timer's 40 seconds run out within wait 41, and after E the next load starts
        // over at day 0 with 60 seconds.
        string[] screen = Play("wait 41", "press E", "wait 1");
        Assert.Contains("Message says \"You got fired!\"", screen[0]);
        Assert.Contains("scene House", screen[2]);
        Assert.Contains("Time says \"60 seconds remaining.\"", screen[2]);
    }

    [Fact]
    public void PauseStopsTheCountdownAndResumeGoesOn()
    {
        string[] screen = Play("click Pause.pause", "wait 5", "click Pause.resume", "wait 5");
        Assert.DoesNotContain("Time says", screen[1]);
        Assert.Contains("Time says", screen[3]);
    }

    [Fact]
    public void DrawerGivesFoodOnlyOnItsRollOfFive()
    {
        // The roll is random, so twenty fresh plays check both outcomes: the mark shows exactly
        // when chance is 5.
        for (int i = 0; i < 20; i++)
        {
            string[] screen = Play("look Drawer", "press E");
            Assert.Equal(Engine.objects.First(o => o.tag == "Drawer").GetComponent<Drawer>().chance == 5, screen[1].Contains("Food done is shown"));
        }
    }

    [Fact]
    public void WardrobeGivesClothesOnlyOnItsRollOfOne()
    {
        for (int i = 0; i < 20; i++)
        {
            string[] screen = Play("look Wardrobe", "press E");
            Assert.Equal(Engine.objects.First(o => o.tag == "Wardrobe").GetComponent<Wardrobe>().chance == 1, screen[1].Contains("Clothes done is shown"));
        }
    }
}
