// The start: a console program that does the Unity engine's part. It builds the scenes in code from
// the game's own classes, with placeholder art (names only), and plays one input line a step.
using System;
using UnityEngine;

public static class Scenes
{
    /// <summary>
    /// Clips carry only a name; playing one prints "sound NAME" through the AudioSource here. Both
    /// level builders share levelMusic, and the menu gets menuMusic.
    /// </summary>
    static AudioClip menuMusic = Clip("menu soundtrack"), levelMusic = Clip("level soundtrack");

    public static void Main()
    {
        // Start must run before the loop: it builds GameMusic and the level select menu at once,
        // so the first input line already acts on the menu. Each line is then one Step and its
        // text is printed. At end of input, Save writes the preferences file, because SetInt only
        // changes them in memory.
        Start();
        string line;
        while ((line = Console.ReadLine()) != null) Console.WriteLine(Step(line));
        PlayerPrefs.Save();
    }

    // The persistent GameMusic object, the scenes by name, then the level select menu.
    public static void Start()
    {
        // The tag lets FindWithTag("gameMusic") reach this object from any scene.
        GameObject music = new GameObject("GameMusic") { tag = "gameMusic" };
        music.AddComponent<AudioSource>();
        music.AddComponent<soundFxControl>().sfx = new[] { Clip("explosion"), Clip("shoot"), Clip("hit"), Clip("enemy shoot"),
            Clip("powerup"), Clip("base destroyed"), Clip("too far"), Clip("boss"), Clip("treasure") };
        // Sets kept, so Engine.Load passes over this object when it clears a scene, and it lasts
        // for the whole run.
        UnityEngine.Object.DontDestroyOnLoad(music);
        Engine.scenes["levelSelect"] = LevelSelect;
        // gen1 and gen2 build identical levels; only gen3 passes true, which sets
        // pause.goToEndGameScreen.
        Engine.scenes["gen1"] = () => Level(false);
        Engine.scenes["gen2"] = () => Level(false);
        Engine.scenes["gen3"] = () => Level(true);
        // Loading title or endScene still clears every object not kept, so only GameMusic remains.
        Engine.scenes["title"] = () => { };
        Engine.scenes["endScene"] = () => { };
        // LoadLevel only records the name; calling Engine.Load here builds the menu now instead of
        // at the end of the first frame.
        Application.LoadLevel("levelSelect");
        Engine.Load();
    }

    // One input line: [frames] keys, fire, NAME=VALUE axes, look, click LABEL. Returns what is seen.
    public static string Step(string line)
    {
        int frames = 1;
        bool look = false;
        // Empty entries are dropped, so repeated spaces do not matter, and an empty line runs one
        // frame with no input.
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        for (int i = 0; i < words.Length; i++)
        {
            KeyCode key;
            // Everything after click is the button label, e.g. "click Charr Cluster" gives "Charr
            // Cluster"; the break keeps those words from being read as keys. The frame loop clears
            // the label after each frame, so with a frame count only the first frame can click.
            if (words[i] == "click")
            {
                GUI.click = string.Join(" ", words, i + 1, words.Length - i - 1);
                break;
            }
            // Only the first word may be a frame count: "30 fire" holds the mouse button for 30
            // frames. A word like Horizontal=1 sets an axis, with an underscore standing for a
            // space because words are split on spaces. Key names go through case-sensitive
            // Enum.TryParse, so Space works and space does not.
            if (i == 0 && int.TryParse(words[i], out int count)) frames = count;
            else if (words[i] == "fire") Input.mouseHeld = true;
            else if (words[i] == "look") look = true;
            else if (words[i].Contains('=')) Input.axes[words[i].Split('=')[0].Replace('_', ' ')] = float.Parse(words[i].Split('=')[1]);
            else if (Enum.TryParse(words[i], out key)) Input.down.Add(key);
        }
        // Keys are cleared at the end of each frame, so they are down only in the first frame. The
        // mouse button and axes hold for every frame of the line and are reset after it.
        for (int f = 0; f < frames; f++) Engine.Frame();
        Input.mouseHeld = false;
        Input.axes.Clear();
        // With look, each active object adds a line "name tag position scale"; the GUI lines of
        // the last frame follow.
        string seen = "";
        if (look)
        {
            foreach (GameObject o in Engine.objects)
            {
                if (o.activeSelf) seen += o.name + " " + o.tag + " " + o.transform.position + " " + o.transform.localScale + "\n";
            }
        }
        return seen + string.Join("\n", GUI.shown);
    }

    static void LevelSelect()
    {
        GameObject menu = new GameObject("LevelSelect");
        menu.AddComponent<staticData>();
        levelSelectGUI gui = menu.AddComponent<levelSelectGUI>();
        gui.loadingThing = new GameObject("Loading");
        gui.loadingThing.SetActive(false);
        menu.AddComponent<musicManager>().soundtrack = menuMusic;
        menu.AddComponent<muteAudio>();
    }

    static void Level(bool last)
    {
        GameObject level = new GameObject("Level");
        level.AddComponent<staticData>();
        level.AddComponent<musicManager>().soundtrack = levelMusic;
        level.AddComponent<muteAudio>();
        // The MainCamera tag is what Camera.main searches for.
        new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>().transform.position = new Vector3(0, 3, -10);

        // The Robot and its parts; the parts are plain objects, as nothing carries children here.
        GameObject robot = Solid("Robot", "Robot", 1, Vector3.zero);
        // The frame loop moves the Robot by this Rigidbody's velocity each frame.
        robot.AddComponent<Rigidbody>();
        robot.AddComponent<AudioSource>();
        RobotLogic logic = robot.AddComponent<RobotLogic>();
        logic.healthMax = 100;
        logic.shieldTime = 10;
        logic.hurtSound = Clip("hurt");
        logic.shield = new GameObject("Shield") { tag = "Shield" };
        logic.redThing = new GameObject("RedFlash");
        logic.greenThing = new GameObject("GreenFlash");
        logic.robuddy = new GameObject("Robuddy");
        logic.HBAR = new GameObject("HealthBar").AddComponent<healthBar>();
        robot.AddComponent<moveBot>().speed = 20;
        botShoot gun = robot.AddComponent<botShoot>();
        gun.fireRate = 0.2f;
        gun.speedOfProjectile = 50;
        gun.offsetLaunch = new Vector3(0, 0, 2);
        // Prefab takes the bullet out of the scene before the Rigidbody is added, and the chained
        // .transform is the bullet's own. Its tag "bullet" is the one enemyHealth counts as a hit.
        gun.projectile = Prefab(Solid("bullet", "bullet", 1, Vector3.zero)).AddComponent<Rigidbody>().transform;

        GameObject hud = new GameObject("HUD");
        pauseControl pause = hud.AddComponent<pauseControl>();
        pause.pauseTXT = hud.AddComponent<GUIText>();
        pause.pauseTXT.text = "PAUSED";
        pause.guiSkin = new GUISkin();
        pause.goToEndGameScreen = last;
        GameObject warning = new GameObject("TooFar");
        warning.AddComponent<GUIText>().text = "TOO FAR";
        tooFar far = warning.AddComponent<tooFar>();
        far.maxDistanceFromOrigin = 400;
        far.safePadding = 50;

        // Prefabs.
        GameObject explosion = Prefab(new GameObject("explosion"));
        explosion.AddComponent<particleExplosion>();
        // Untagged, so enemyHealth ignores these shots.
        GameObject shot = Prefab(Solid("turret bullet", "Untagged", 1, Vector3.zero));
        shot.AddComponent<Rigidbody>();
        turretBulletLogic shotLogic = shot.AddComponent<turretBulletLogic>();
        shotLogic.damage = 5;
        shotLogic.TimeTillDestroy = 2;
        shotLogic.fullexplosion = explosion;
        // Scale 2 and health 1, so one Robot bullet destroys it.
        GameObject enemy = Enemy("enemy", 2, 1, shot);
        moveTowardsTarget chase = enemy.AddComponent<moveTowardsTarget>();
        chase.targetIsRobot = true;
        chase.speed = 8;
        enemy.AddComponent<lookAtTarget>();
        // Scale 5 gives a radius of 2.5 in the frame loop's sphere overlap test.
        GameObject debris = Prefab(Solid("debris", "Ground", 5, Vector3.zero));
        debris.AddComponent<SpriteRenderer>();
        debris.AddComponent<randomRainbowColor>();
        rotateEachFrame spin = debris.AddComponent<rotateEachFrame>();
        spin.rotationAmountXYZ = new Vector3(0, 45, 0);
        spin.secInsteadOfFrame = true;

        levelGen gen = level.AddComponent<levelGen>();
        // Each Enemy call builds a fresh prefab, so base and boss get no moveTowardsTarget. Base
        // health 5 and boss health 20 count Robot bullets; at zero, enemyHealth raises
        // BASES_KILLED or sets gameWon.
        gen.baseObject = Enemy("base", 10, 5, shot).transform;
        gen.baseObject.GetComponent<enemyHealth>().isBase = true;
        gen.boss = Enemy("boss", 20, 20, shot).transform;
        gen.boss.GetComponent<enemyHealth>().isBoss = true;
        gen.debris = debris.transform;
        gen.treasure = Prefab(Solid("treasure", "treasure", 2, Vector3.zero)).transform;
        gen.enemyBasesNum = 3;
        gen.totalAreaCubeSideLength = 400;
        gen.debrisNum = 20;
        gen.treasureNum = 5;
        gen.bossPosition = new Vector3(0, 0, 100);
        GameObject spawner = new GameObject("Spawner");
        spawner.transform.position = new Vector3(0, 0, 80);
        spawnEnemies spawn = spawner.AddComponent<spawnEnemies>();
        spawn.enemy = enemy.transform;
        spawn.randomOffset = 10;

        // One of each powerup in a row ahead of the Robot, and an XP pickup to its right.
        fireRatePowerup fire = Solid("fireRate", "powerup", 1, new Vector3(0, 0, 10)).AddComponent<fireRatePowerup>();
        fire.HowMuchBoost = 0.1f;
        fire.HowMuchTime = 5;
        // The powerups sit 10 apart on z, each of radius 0.5, so the Robot at scale 1 touches one
        // when the centres are less than 1 apart.
        Solid("health", "powerup", 1, new Vector3(0, 0, 20)).AddComponent<healthPowerup>();
        Solid("shield", "powerup", 1, new Vector3(0, 0, 30)).AddComponent<shieldPowerup>();
        Solid("size", "powerup", 1, new Vector3(0, 0, 40)).AddComponent<sizePowerup>();
        Solid("speed", "powerup", 1, new Vector3(0, 0, 50)).AddComponent<speedPowerup>();
        Solid("laser", "powerup", 1, new Vector3(0, 0, 60)).AddComponent<laserPowerup>();
        // mainCamIsTarget is set on the lookAtTarget that AddComponent returns.
        Solid("XP", "XP", 1, new Vector3(10, 0, 0)).AddComponent<lookAtTarget>().mainCamIsTarget = true;
    }

    // A base, the boss or an enemy: shoots at the Robot and dies to its bullets.
    static GameObject Enemy(string name, float scale, int health, GameObject shot)
    {
        // The tag equals the name, so the base is tagged "base" and the boss "boss".
        GameObject enemy = Prefab(Solid(name, name, scale, Vector3.zero));
        turretShoot turret = enemy.AddComponent<turretShoot>();
        turret.shootee = shot;
        turret.particleSpeed = 30;
        turret.fireDelayTime = 3;
        enemy.AddComponent<enemyHealth>().health = health;
        return enemy;
    }

    /// <summary>
    /// The Collider puts the object in the frame loop's overlap test, with radius 0.5 × scale.
    /// </summary>
    static GameObject Solid(string name, string tag, float scale, Vector3 position)
    {
        GameObject thing = new GameObject(name) { tag = tag };
        thing.AddComponent<Collider>();
        thing.transform.localScale = Vector3.one * scale;
        thing.transform.position = position;
        return thing;
    }

    // Taken out of the scene: Instantiate copies it.
    static GameObject Prefab(GameObject thing)
    {
        // Once out of Engine.objects, the object gets no frames, triggers or Find hits. It is not
        // destroyed, though, so it does not compare equal to null and Instantiate can still copy
        // it into the scene.
        Engine.objects.Remove(thing);
        return thing;
    }

    static AudioClip Clip(string name)
    {
        return new AudioClip { name = name };
    }
}
