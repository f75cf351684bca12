using UnityEngine;

public class EnemyTriger : MonoBehaviour
{

	public GameObject 	enemyArea;

	// Use this for initialization
	void Start()
	{

    }
	
	// Update is called once per frame
	void Update()
	{

    }

	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Player") {

			// Entering enables the enemy area. Leaving disables this trigger, so it cannot fire
			// again while inactive.
			enemyArea.SetActive (true);
		}
	}

	void OnTriggerExit(Collider other)
	{
		if (other.gameObject.tag == "Player") {
            gameObject.SetActive(false);
        }
	}
				
}
