/*
 * Checks each powerup's effect and its limits. The first test flies through a row of pickups and
 * inspects the robot's gun, health, shield, bullet size and speed. The others call the pickup
 * methods directly to test stacking and timeouts.
 */
using UnityEngine;
using Xunit;

public class PowerupTests : GameTest
{
    [Fact]
    public void FlyingThroughTheRowPicksUpEachPowerup()
    {
        Play();
        RobotLogic robot = Obj("Robot").GetComponent<RobotLogic>();
        // Halving health first lets the health pickup show as a full bar.
        robot.takeDamage(50);
        Step("135 VerticalMove=1 fire");
        Assert.Equal(0.1f, Obj("Robot").GetComponent<botShoot>().fireRate, 4);
        Assert.Equal(1, Bar);
        Assert.True(Obj("Shield").activeSelf);
        // FindLast takes the newest bullet, fired after the size pickup.
        Assert.Equal(new Vector3(3, 3, 3), Engine.objects.FindLast(o => o.tag == "bullet").transform.localScale);
        float speed = Robot.rigidbody.velocity.z;
        Step("VerticalMove=1");
        Assert.Equal(1, Robot.rigidbody.velocity.z - speed, 3);
        Assert.Equal(5, output.ToString().Split("sound powerup").Length - 1);

        // The shield is still up, so this damage leaves Bar at 1.
        robot.takeDamage(50);
        Assert.Equal(1, Bar);
    }

    [Fact]
    public void TheFireRateFloorsAtOneHundredthAndComesBackExactly()
    {
        Play();
        botShoot gun = Obj("Robot").GetComponent<botShoot>();
        // Starting at 0.05, the pickup drives the rate down to its 0.01 floor, and after it wears
        // off the rate returns to exactly 0.05.
        gun.fireRate = 0.05f;
        Step("60 VerticalMove=1");
        Assert.Equal(0.01f, gun.fireRate, 5);
        Step("300");
        Assert.Equal(0.05f, gun.fireRate, 5);
    }

    [Fact]
    public void ASecondSpeedPickupAddsThree()
    {
        Play();
        moveBot bot = Obj("Robot").GetComponent<moveBot>();
        bot.increaseSpeed();
        bot.increaseSpeed();
        Step("60 updown=1");
        // Two speed pickups give a vertical speed of 120 after Step("60 updown=1").
        Assert.Equal(120, Robot.rigidbody.velocity.y, 2);
    }

    [Fact]
    public void AShieldPickupDuringAShieldExtendsIt()
    {
        Play();
        RobotLogic robot = Obj("Robot").GetComponent<RobotLogic>();
        robot.setShieldActive();
        Step("180");
        // A second pickup at 180 steps keeps the shield up past step 1180 but not to 1240.
        robot.setShieldActive();
        Step("1000");
        Assert.True(Obj("Shield").activeSelf);
        Step("60");
        Assert.False(Obj("Shield").activeSelf);
    }
}
