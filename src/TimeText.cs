/*
 * Writes a whole number to its label; Instance refers to the instance most recently enabled.
 */
using UnityEngine;

public class TimeText : MonoBehaviour {

	public UILabel Time_Text;

	public static TimeText Instance;

	void OnEnable(){
		Instance = this;
	}

	public void UpdateTime(int time){
		Time_Text.text = time.ToString ();
	}
}
