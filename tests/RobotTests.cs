/*
 * Tests the robot's own controls, gun and health, starting each from a fresh Play. Movement axes
 * push along the current facing, so after a turn and a Q flip the same input moves along -x.
 * Health is read through Bar as a fraction of HEALTH_MAX.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class FlightTests : GameTest
{
    [Fact]
    public void AxesPushAlongTheFacingTheMouseTurnsAndQFlips()
    {
        Play();
        Step("60 VerticalMove=1");
        // Forward input gives a velocity of 20 along the starting +z facing, and none on x.
        Assert.Equal(20, Robot.rigidbody.velocity.z, 3);
        Assert.True(Robot.position.z > 9);
        Assert.Equal(0, Robot.position.x);

        // Eighteen steps of mouse input turn the robot a quarter turn to face +x, and Q reverses
        // that to -x.
        Step("18 Mouse_X=1");
        Assert.Equal(1, Robot.forward.x, 3);
        Step("Q");
        Assert.Equal(-1, Robot.forward.x, 3);
        Step("60 VerticalMove=1");
        Assert.Equal(-20, Robot.rigidbody.velocity.x, 3);
    }
}

public class FiringTests : GameTest
{
    [Fact]
    public void HoldingFireLaunchesBulletsAtTheFireRateAheadOfTheRobot()
    {
        Play();
        Step("30");
        Assert.Equal(0, Count("bullet"));

        // Thirty steps with fire held give three bullets, each fired at 50 along z from at least 2
        // ahead, with one sound per shot.
        Step("30 fire");
        GameObject[] bullets = Engine.objects.Where(o => o.tag == "bullet").ToArray();
        Assert.Equal(3, bullets.Length);
        Assert.All(bullets, b => Assert.Equal(new Vector3(0, 0, 50), b.rigidbody.velocity));
        Assert.All(bullets, b => Assert.True(b.transform.position.z >= 2));
        Assert.Equal(3, output.ToString().Split("sound shoot").Length - 1);
    }
}

public class HealthTests : GameTest
{
    [Fact]
    public void HitsLowerTheBarHealthRegeneratesAndPickupsScore()
    {
        Play();
        Obj("Robot").GetComponent<RobotLogic>().takeDamage(30);
        // With the default maximum, 30 damage leaves 0.7, and 300 steps regenerate 0.01.
        Assert.Equal(0.7f, Bar, 3);
        Assert.Contains("sound hurt", output.ToString());
        Step("300");
        Assert.Equal(0.71f, Bar, 3);

        // Strafing for 60 steps collects the XP pickup, worth 10.
        Step("60 HorizontalStrafe=1");
        Assert.Null(Obj("XP"));
        Assert.Equal(10, staticData.XP_TOTAL);
        Robot.position = Obj("treasure").transform.position;
        Step("");
        Assert.Equal(1000, staticData.SCORE);
        Assert.Contains("sound treasure", output.ToString());
    }

    [Fact]
    public void DamageClampsAtZeroAndEndsTheGame()
    {
        Play();
        // Overkill damage clamps the bar at 0, and the game-over text shows within two steps.
        Obj("Robot").GetComponent<RobotLogic>().takeDamage(500);
        Assert.Equal(0, Bar);
        Assert.Contains("[text] GAME OVER", Step("2"));
        Assert.True(staticData.gameOver);
    }

    [Fact]
    public void HealthMaxOnlyGrows()
    {
        // A HEALTH_MAX set before Play is kept, so 75 damage is half the bar.
        staticData.HEALTH_MAX = 150;
        Play();
        Obj("Robot").GetComponent<RobotLogic>().takeDamage(75);
        Assert.Equal(150, staticData.HEALTH_MAX);
        Assert.Equal(0.5f, Bar, 3);
    }
}
