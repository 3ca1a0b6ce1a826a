/*
 * Tests the level-select menu. Locked buttons do nothing, the first level loads the robot, BACK
 * loads the title, and saved hiscores passed to Start unlock later levels and Robuddy. It also
 * checks that each level entered resets the run's score and base count.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
    [Fact]
    public void LockedLevelsDoNotLoadAndTheFirstLevelDoes()
    {
        Start();
        // Clicking a locked button leaves the menu on screen.
        string menu = Step("click [LOCKED]");
        Assert.Contains("[button] Charr Cluster\n[button] [LOCKED]\n[button] [LOCKED]", menu);
        Assert.Contains("[label] HISCORE:00", menu);
        Step("");
        Assert.NotNull(Obj("LevelSelect"));

        Step("click Charr Cluster");
        Assert.Equal(0, staticData.currentLvl);
        Assert.Null(Obj("LevelSelect"));
        Assert.NotNull(Obj("Robot"));
    }

    [Fact]
    public void BackLoadsTheTitle()
    {
        Start();
        Step("click BACK");
        Assert.Contains("scene title", output.ToString());
        // After switching to the title, only the music object survives.
        Assert.Equal(new[] { Obj("GameMusic") }, Engine.objects);
    }
}

public class SavedScoreTests : GameTest
{
    [Fact]
    public void SavedScoresUnlockLevelsAndRobuddyAndEachLevelStartsAfresh()
    {
        // Nonzero hiscores for the first two levels unlock the second and third buttons;
        // hiscore3=0 keeps ALL_WON false.
        Start("hiscore1=6000", "hiscore2=4000", "hiscore3=0");
        string menu = Step("");
        Assert.Contains("[button] Renegade Cluster\n[button] Unichronos Cluster", menu);
        Assert.Contains("[label] HISCORE:06000", menu);
        Assert.Contains("[label] ROBUDDY ACTIVATED", menu);
        Assert.False(staticData.ALL_WON);

        staticData.SCORE = 700;
        staticData.BASES_KILLED = 2;
        Step("click Unichronos Cluster");
        Step("");
        // currentLvl is zero-based, since Charr Cluster gives 0 and the third button gives 2.
        Assert.Equal(2, staticData.currentLvl);
        Assert.Equal(0, staticData.SCORE);
        Assert.Equal(0, staticData.BASES_KILLED);
        Assert.True(Obj("Robuddy").activeSelf);
    }
}
