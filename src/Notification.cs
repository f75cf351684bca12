/*
 * Shows a rank in a label after disabling the submit button, and registers the enabled component
 * as the static Instance.
 */
using UnityEngine;
using System.Collections;

public class Notification : MonoBehaviour {

	public UILabel N_Text;
	public UIButton submit;

	public static Notification Instance;

	public float nTime = 5.0f;

	// Use this for initialization
	void Start () {		
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void showNotification(int rank)
	{
		submit.enabled = false;
		// The rank goes on its own line under the heading, so 3 gives POSITION and then 3.
		N_Text.text = "POSITION\n" + rank;
	}


	void OnEnable()
	{
		Instance = this;
	}

	IEnumerator CloseNotification()
	{
		yield return new WaitForSeconds (nTime);
	}
}
