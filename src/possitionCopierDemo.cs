using UnityEngine;

public class possitionCopierDemo : MonoBehaviour {

	public Transform transformsOld;
		public Transform transformNew;

	// Use this for initialization
	void Start () {
			// Children are paired by index, so transformNew needs at least as many children as
			// transformsOld. World positions are copied once.
			for (int i = 0; i < transformsOld.childCount; i++) {
				transformNew.GetChild(i).position = transformsOld.GetChild(i).position;
			}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
