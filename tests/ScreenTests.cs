/*
 * Tests the screens and audio around play: pause, game over, the win screen, music per scene and
 * the M mute toggle. Each check reads the returned screen text, the sound and scene log in output,
 * or global values such as Time.timeScale, AudioListener.volume and staticData flags.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class ScreenTests : GameTest
{
    [Fact]
    public void PauseFreezesPlayAndGameOverLeavesForTheTitle()
    {
        Play();
        string paused = Step("Space");
        Assert.Contains("[label] PRESS SPACE", paused);
        Assert.Contains("[text] PAUSED", paused);
        Vector3 at = Robot.position;
        Step("60 VerticalMove=1");
        // While paused, movement input does not move the robot, and unpausing puts timeScale back
        // to 1.
        Assert.Equal(at, Robot.position);
        Assert.DoesNotContain("PAUSED", Step("Space"));
        Assert.Equal(1, Time.timeScale);

        Obj("Robot").GetComponent<RobotLogic>().takeDamage(1000);
        Assert.Contains("[text] GAME OVER", Step(""));
        Step("Escape");
        Assert.Contains("scene title", output.ToString());
        // Leaving game over for the title also resets timeScale to 1.
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void AWinThatDoesNotBeatTheBestUnlocksNothingAndTheLastLevelEndsTheGame()
    {
        // Forcing gameWon on the last level gives a score of 0, so Space goes to the end scene
        // while hiscore3 stays 0 and ALL_WON stays false.
        Start("hiscore1=1", "hiscore2=1");
        Step("click Unichronos Cluster");
        Step("");
        staticData.gameWon = true;
        Assert.Contains("[text] LEVEL WON", Step(""));
        Step("Space");
        Assert.Contains("scene endScene", output.ToString());
        Assert.False(staticData.ALL_WON);
        Assert.Contains("hiscore3=0", File.ReadAllText(PlayerPrefs.path));
    }

    [Fact]
    public void MusicFollowsTheSceneAndDropsInPitchWhilePaused()
    {
        Start();
        Step("");
        AudioSource music = Obj("GameMusic").audio;
        Assert.Equal("menu soundtrack", music.clip.name);
        Step("click Charr Cluster");
        Step("");
        Assert.Equal("level soundtrack", music.clip.name);
        Assert.True(music.loop);
        Step("2 Space");
        // Pausing drops the music pitch to 0.2 and the volume to 0.5, and unpausing restores pitch
        // 1 and masterVolume.
        Assert.Equal(0.2f, music.pitch);
        Assert.Equal(0.5f, AudioListener.volume);
        Step("2 Space");
        Assert.Equal(1, music.pitch);
        Assert.Equal(staticData.masterVolume, AudioListener.volume);
        Assert.Contains("sound menu soundtrack\n", output.ToString());
        Assert.Contains("sound level soundtrack\n", output.ToString());
    }

    [Fact]
    public void MIsMuteAcrossScenesAndPauseUntilPressedAgain()
    {
        Start();
        Step("M");
        Assert.True(staticData.mute);
        Step("click Charr Cluster");
        Step("");
        Step("Space");
        // Mute survives the scene load and a pause and unpause, so neither the music nor the shots
        // are logged, until M is pressed again.
        Step("Space");
        Step("30 fire");
        Assert.Equal(0, AudioListener.volume);
        Assert.DoesNotContain("sound level soundtrack", output.ToString());
        Assert.DoesNotContain("sound shoot", output.ToString());
        Step("M");
        Assert.False(staticData.mute);
        Assert.Equal(1, AudioListener.volume);
    }
}
