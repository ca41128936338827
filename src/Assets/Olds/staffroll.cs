using UnityEngine;

public class staffroll : MonoBehaviour {
	private float time, interval = 0.1f;
	public GameObject sono1;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		time += Time.deltaTime;
		// Moves sono1 up 2 units about every 0.1s; resetting to 0 drops any leftover time.
		if (time > interval) {
			Vector3 pos = sono1.transform.position;
			pos.y = pos.y + 2;
			sono1.transform.position = pos;
			time = 0;
		}
	}
}
