using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the example afresh, as a new run of the program with its own PlayerPrefs file.
public abstract class GameTest
{
    protected StringWriter output = new StringWriter();

    protected GameTest()
    {
        Engine.Reset();
        PlayerPrefs.path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
        staticData.hiScores = new int[3];
        staticData.HEALTH_MAX = 100;
        staticData.lvl2won = staticData.lvl3won = staticData.ALL_WON = staticData.ROBUDDY = staticData.mute = false;
        spawnEnemies.enemiesSpawned = 0;
        Time.timeScale = AudioListener.volume = 1;
        Console.SetOut(output);
    }

    // Starts at the level select menu, with these lines already saved.
    protected void Start(params string[] saved)
    {
        File.WriteAllLines(PlayerPrefs.path, saved);
        Scenes.Start();
    }

    // Starts and loads the first level.
    protected void Play()
    {
        Start();
        Step("click Charr Cluster");
        Step("");
    }

    protected static string Step(string line) { return Scenes.Step(line); }

    protected static GameObject Obj(string name) { return Engine.objects.Find(o => o.name == name); }

    protected static Transform Robot { get { return Obj("Robot").transform; } }

    protected static float Bar { get { return Obj("HealthBar").transform.localScale.x; } }

    protected static int Count(string name) { return Engine.objects.FindAll(o => o.name == name).Count; }
}
