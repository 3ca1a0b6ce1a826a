using UnityEngine;


/// <summary>
/// Scatters enemy bases, debris and treasure in a cube centred on the origin when the scene starts,
/// then spawns the boss once every base has been destroyed.
/// </summary>
public class levelGen : MonoBehaviour {

    public Transform baseObject;
    public Transform boss;
    public Transform debris;
    public Transform treasure;
    public int enemyBasesNum;
    public int totalAreaCubeSideLength;
    public int debrisNum;
    public int treasureNum;
    private int SectionLength;

    public Vector3 bossPosition;

    private System.Collections.Generic.List<Transform> bases = new System.Collections.Generic.List<Transform>();

    void Start () {
        // Integer division. For example, a side of 1000 with 4 bases gives 500 / 5 = 100, so base
        // i lands 100*i to 100*i+99 from the origin on each axis.
        SectionLength = (totalAreaCubeSideLength / 2) / (enemyBasesNum + 1); //we want to keep the enemies withing the cubes, so divide by two, and one of them goes in the center
	    //build enemy bases
        for (int i = 1; i < enemyBasesNum + 1; i++) //goes half through the lengt and gets random sub positions so that the base is still somewhat around where expected
        {
            // The integer Random.Range excludes its max, so the offset is 0..SectionLength-1. Each
            // axis picks its sign on its own, so a base can land in any octant.
            int thisposx = (Random.Range(0, SectionLength) + i * SectionLength) * RandomPlusMinus();
            int thisposy = (Random.Range(0, SectionLength) + i * SectionLength) * RandomPlusMinus();
            int thisposz = (Random.Range(0, SectionLength) + i * SectionLength) * RandomPlusMinus();

            Transform thisBase = (Transform)Instantiate(baseObject);
            thisBase.position = new Vector3(thisposx, thisposy, thisposz);
            bases.Add(thisBase);
        }

        //debris
        for (int i = 0; i < debrisNum; i++)
        {
            // Every debris coordinate is at least 10 from the origin. One sign multiplies the
            // whole vector, so debris lands only in the all-positive or all-negative octant.
            Instantiate(debris, new Vector3(Random.Range(10, totalAreaCubeSideLength / 2), Random.Range(10, totalAreaCubeSideLength / 2), Random.Range(10, totalAreaCubeSideLength / 2)) * RandomPlusMinus(), Quaternion.identity);
        }

        //treasure
        for (int i = 0; i < treasureNum; i++)
        {
            Instantiate(treasure, new Vector3(Random.Range(-totalAreaCubeSideLength / 2, totalAreaCubeSideLength / 2), Random.Range(-totalAreaCubeSideLength / 2, totalAreaCubeSideLength / 2), Random.Range(-totalAreaCubeSideLength / 2, totalAreaCubeSideLength / 2)), Quaternion.identity);
        }
    }

    void Update () {
	    // This is checked every frame. Resetting the counter to zero is what stops a second boss
	    // from spawning on the next frame.
	    if(staticData.ACTIVE && staticData.BASES_KILLED == enemyBasesNum)
	    {
		    spawnBoss(bossPosition);
		    staticData.BASES_KILLED = 0;
	    }
    }

    void spawnBoss(Vector3 pos)
    {
	    Instantiate(boss, pos, Quaternion.identity);
    }

    /// <summary>
    /// Returns 1 or -1 with equal odds, because Range(0, 2) yields only 0 or 1.
    /// </summary>
    int RandomPlusMinus()
    {
        int num = Random.Range(0, 2);
        if (num == 1)
        {
            return num;
        }
        return -1;
    }


}
