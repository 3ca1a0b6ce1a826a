/*
 * Checks the level layout and its live hazards by driving a game through the GameTest helpers:
 * Play starts a level, Step feeds it a command string and returns the text on screen, and Obj,
 * Count, Robot and Bar read the resulting state. Each test starts its own game, and Space is also
 * used here as the pause key that ScreenTests checks.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests : GameTest
{
    /// <summary>
    /// Positions and directions are floats after many Steps, so they are compared within a
    /// thousandth rather than exactly.
    /// </summary>
    static bool Near(Vector3 a, Vector3 b) { return Vector3.Distance(a, b) < 1e-3f; }

    [Fact]
    public void BasesDebrisAndTreasureLieWhereLevelGenPutsThemAndDebrisSpins()
    {
        Play();
        // Base i lies 50i to 50i+49 from the origin on each axis.
        int[] sections = Engine.objects.Where(o => o.name == "base").Select(o => o.transform.position)
            .Select(p => new[] { p.x, p.y, p.z }.Select(c => (int)Math.Abs(c) / 50).Distinct().Single()).OrderBy(i => i).ToArray();
        // The cast happens before the integer division, so each coordinate maps to a band of 50.
        // For example, (120.7, -130, 149) gives 2 on every axis. Single throws if a base's axes
        // land in different bands, and the sort makes the check independent of spawn order.
        Assert.Equal(new[] { 1, 2, 3 }, sections);
        Vector3[] debris = Engine.objects.Where(o => o.name == "debris").Select(o => o.transform.position).ToArray();
        Assert.Equal(20, debris.Length);
        // All three coordinates share a sign, so every piece lies in the all-positive or
        // all-negative octant, at least 10 and under 200 out on x.
        Assert.All(debris, p => Assert.True(Math.Abs(p.x) >= 10 && Math.Abs(p.x) < 200 && Math.Sign(p.x) == Math.Sign(p.y) && Math.Sign(p.y) == Math.Sign(p.z)));
        Assert.Equal(5, Count("treasure"));
        // 200√3 is about 346.4, the distance to a corner of a 200-unit cube, so every treasure
        // stays inside that cube's bounding sphere.
        Assert.All(Engine.objects.Where(o => o.name == "treasure"), o => Assert.True(o.transform.position.magnitude < 200 * Math.Sqrt(3)));

        GameObject piece = Obj("debris");
        Vector3 facing = piece.transform.forward;
        Step("60");
        Color[] rainbow = { Color.red, Color.blue, Color.cyan, Color.green, Color.magenta, Color.yellow };
        Assert.Contains(piece.GetComponent<SpriteRenderer>().color, rainbow);
        // Over Step("60") the debris turns 45 degrees about the vertical axis and is recoloured
        // from the fixed palette.
        Assert.True(Near(Quaternion.Euler(0, 45, 0) * facing, piece.transform.forward));
        facing = piece.transform.forward;
        Step("Space");
        Step("60");
        // While paused after Space, the debris keeps its facing.
        Assert.True(Near(facing, piece.transform.forward));
    }

    [Fact]
    public void BulletsDestroyEnemiesThenBasesThenTheBossAndTheWinIsSaved()
    {
        Play();
        // Enough steps for the first enemy to appear, since EnemiesSpawn shows none at 290 and one
        // by 430.
        Step("430");
        // The robot starts facing +z, so an enemy 10 units ahead on z sits in the bullets' path.
        Obj("enemy").transform.position = Robot.position + new Vector3(0, 0, 10);
        Step("30 fire");
        Assert.Equal(0, Count("enemy"));
        Robot.position = Obj("treasure").transform.position;
        // Touching the treasure scores 1000, which is the hiscore checked at the end.
        Step("");

        // FindAll returns a separate list, so destroying bases does not disturb the loop, and the
        // check on b uses Unity's equality, which treats a destroyed object as null.
        foreach (GameObject b in Engine.objects.FindAll(o => o.name == "base"))
        {
            Robot.position = b.transform.position - new Vector3(0, 0, 20);
            Step("90 fire");
            Assert.True(b == null);
        }
        Step("60");
        // The boss appears only once every base is gone.
        Assert.Equal(1, Count("boss"));
        Robot.position = new Vector3(0, 0, 70);
        Assert.Contains("[text] LEVEL WON", Step("300 fire"));
        Step("Space");
        // After the win, Space returns to level select with the second level unlocked.
        Assert.Contains("[button] Renegade Cluster", Step(""));
        Assert.Contains("hiscore1=1000", System.IO.File.ReadAllText(PlayerPrefs.path));
    }

    [Fact]
    public void EnemiesSpawnAtTheIntervalUpToTheCapAndCloseInFacingTheRobot()
    {
        Play();
        // The first spawn comes after 290 steps but by 430.
        Step("290");
        Assert.Equal(0, Count("enemy"));
        Step("140");
        Assert.Equal(1, Count("enemy"));
        Transform enemy = Obj("enemy").transform;
        float distance = Vector3.Distance(enemy.position, Robot.position);
        Step("60");
        // In Step("60") the enemy closes 8 units, checked to two decimals.
        Assert.Equal(distance - 8, Vector3.Distance(enemy.position, Robot.position), 2);
        Assert.True(Near((Robot.position - enemy.position).normalized, enemy.forward));

        // Setting the counter one below the cap allows exactly one more spawn, however long the
        // test waits.
        spawnEnemies.enemiesSpawned = spawnEnemies.maxEnemyCount - 1;
        Step("900");
        Assert.Equal(2, Count("enemy"));
    }

    static void NextShot()
    {
        // Polls up to 400 single steps until a turret shot exists, and returns quietly if none
        // appears.
        for (int i = 0; i < 400 && Count("turret bullet") == 0; i++) Step("");
    }

    [Fact]
    public void TurretShotsAimAtTheRobotHurtItExplodeOnGroundAndStopAtTheShield()
    {
        Play();
        // Clears the level down to a single base 30 ahead, with no spawner, so every turret shot
        // comes from that base.
        Engine.objects.FindAll(o => o.name == "base").ForEach(UnityEngine.Object.Destroy);
        Obj("Spawner").SetActive(false);
        UnityEngine.Object.Instantiate(Obj("Level").GetComponent<levelGen>().baseObject, new Vector3(0, 0, 30), Quaternion.identity);
        // Debris at z=15 sits between the base and the robot, so the first shot explodes on it and
        // leaves Bar full.
        Obj("debris").transform.position = new Vector3(0, 0, 15);
        NextShot();
        // The shot travels at 30 straight down -z toward the robot at the origin.
        Assert.Equal(-30, Obj("turret bullet").rigidbody.velocity.z, 3);
        Step("60");
        Assert.Equal(1, Count("explosion"));
        Assert.Equal(1, Bar);

        // With the debris moved away, the next shot reaches the robot and lowers Bar.
        Obj("debris").transform.position = new Vector3(0, 0, -100);
        NextShot();
        Step("60");
        Assert.Equal(2, Count("explosion"));
        float hurt = Bar;
        Assert.True(hurt < 1);

        Obj("Robot").GetComponent<RobotLogic>().setShieldActive();
        NextShot();
        Step("60");
        Assert.Equal(0, Count("turret bullet"));
        // Regeneration can raise Bar during the Steps, so the shield test only requires that it
        // did not fall.
        Assert.True(Bar >= hurt);
    }

    [Fact]
    public void FlyingTooFarWarnsThenHurts()
    {
        Play();
        // At z=420 the game warns without damage, and at 460 one Step("10") costs a tenth of the
        // bar.
        Robot.position = new Vector3(0, 0, 420);
        Assert.Contains("[text] TOO FAR", Step("10"));
        Assert.Equal(1, Bar);
        // The warning sound is logged exactly once, however long the robot stays out.
        Assert.Single(output.ToString().Split('\n'), "sound too far");
        Robot.position = new Vector3(0, 0, 460);
        Step("10");
        Assert.Equal(0.9f, Bar, 3);
        Robot.position = Vector3.zero;
        Assert.DoesNotContain("TOO FAR", Step(""));
    }
}
