//Description; this script instantiates a game object at the rate of the interval variable
//this is dependant on the time that the game is active.

using UnityEngine;



public class spawnEnemies : MonoBehaviour {

    public Transform enemy;
    public Transform ROBOT;
	public Transform spawnPoint;
    private float timer;
    public float randomOffset;
    public int amount;
    public int interval;
    private float delay;
	/// <summary>
	/// Static, so the cap is shared by every spawner. At most maxEnemyCount enemies spawn.
	/// </summary>
	public static int enemiesSpawned;
	public static int maxEnemyCount = 100;

	    void Start ()
	{
        // A random negative start staggers spawners by up to 2 seconds, so they don't all fire on
        // the same frame.
        delay = Random.Range(-2.0f, 0.0f);
	    timer = delay;
		
		//this is so if the script is placed somewhere, it spawns somewhere
	    if (interval == 0)
	    {
	        // A zero interval would spawn every frame, so it defaults to 5 seconds.
	        interval = 5;
	    }
	    if (spawnPoint == null)
	    {
	        spawnPoint = transform;
	    }
        if(ROBOT == null)
        {
            ROBOT = GameObject.FindGameObjectWithTag("Robot").GetComponent<Transform>();
        }
		
	}
	
	// Update is called once per frame
	void Update () {
		
        if(staticData.ACTIVE && enemiesSpawned < maxEnemyCount)
        {
		    timer += Time.deltaTime; //this is dependant on frames, so time.deltaTime makes it happen every second

		    if (timer > interval) //controlling the rate at which the enemies spawn
		    {
			    //with transform = spawns objects in absolut world space
			    Transform clone = (Transform)Instantiate(enemy); //instantiate creates an object type of whatever is inside of it i think. Needs to be converted to the type u want
			    // Spawns at a uniform random point in a cube of ±randomOffset around the spawn
			    // point.
			    clone.position = spawnPoint.position + new Vector3(Random.Range(-randomOffset, randomOffset), Random.Range(-randomOffset, randomOffset), Random.Range(-randomOffset, randomOffset));
                //resets the timer
                timer = 0;
			    enemiesSpawned++;
		    }
        }
	}
}
