using UnityEngine;

[RequireComponent (typeof(Collider))]
public class enemyHealth : MonoBehaviour
{
    public int health;
    public bool isBase;
    public bool isBoss;

    void OnTriggerEnter(Collider other)
    {
        // Each of the Robot's bullets takes one point of health and is used up.
        if (other.tag == "bullet")
        {
            Destroy(other.gameObject);
            health--;
            if (health == 0)
            {
                if (isBase) { staticData.BASES_KILLED++; }
                if (isBoss) { staticData.gameWon = true; }
                Destroy(gameObject);
            }
        }
    }
}
