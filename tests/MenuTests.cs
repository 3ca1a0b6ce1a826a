using System.IO;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
    [Fact]
    public void LockedLevelsDoNotLoadAndTheFirstLevelDoes()
    {
        Start();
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
        Assert.Equal(new[] { Obj("GameMusic") }, Engine.objects);
    }
}
