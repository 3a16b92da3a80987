using UnityEngine;

public class cloudMovement : MonoBehaviour {

	float speed;
	float[] speedvalue = {0.05f,0.06f,0.07f,0.09f};
	
	void Start () {
		// The integer overload excludes 4, so any of the four speeds can be picked.
		speed = speedvalue[Random.Range(0,4)];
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
