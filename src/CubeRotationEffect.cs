/*
 * Sets a cube's iTween animation time: 1 second on click, 8 by default.
 */
using UnityEngine;

public class CubeRotationEffect : MonoBehaviour {
	
	
	public static void CubeOnClickEffect(GameObject cube){
		cube.GetComponent<iTween>().time =1F ;
	}
	
	public static void CubeRotateDefault(GameObject cube){
		cube.GetComponent<iTween>().time = 8F ;
	}
}
