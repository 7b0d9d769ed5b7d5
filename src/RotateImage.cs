using UnityEngine;

public class RotateImage : MonoBehaviour {

	public float rotateZ = -0.1f;
	
	// Update is called once per frame
	void Update () {
		// Rotation is applied per frame, not per second, so speed depends on frame rate: -0.1 at
		// 60 fps is -6 degrees per second.
		transform.Rotate(new Vector3(0, 0, rotateZ));
	}
}
