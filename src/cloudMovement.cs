using UnityEngine;

public class cloudMovement : MonoBehaviour {

	float speed;
	float[] speedvalue = {0.05f,0.06f,0.07f,0.09f};
	
	void Start () {
		// The integer overload excludes its upper bound, so any of the speeds can be picked.
		speed = speedvalue[Random.Range(0,speedvalue.Length)];
	}
	
	void Update () {
		if(this.transform.position.x > -2.5f) {
			this.transform.Translate(Vector3.left * Time.smoothDeltaTime * speed);
		} else {
			this.transform.position = new Vector3(37.0f,this.transform.position.y,this.transform.position.z);
			// Re-rolling gives each pass a new speed.
			Start();
		}
	}
}
