using UnityEngine;

public class EnemyText : MonoBehaviour {

	public UILabel Enemy_Text;

	public static EnemyText Instance;


	void OnEnable(){
		Instance = this;
	}
	
	// Use this for initialization
	void Start () {

    }

	public void UpdateEnemy(){
		Enemy_Text.text =GameManager.enemyCount.ToString() + "/" + GameManager.totalEnemies;
	}

	// Update is called once per frame
	void Update () {
		// Refreshed every frame, so count changes made elsewhere appear without an explicit call.
		UpdateEnemy();
	}
}
