/*
 * Copies the inspector _mobile value into static mobile each frame.
 */
using UnityEngine;

public class Settings : MonoBehaviour {
	public static bool mobile;
	public bool _mobile;

	void Update () {
		if(mobile != _mobile){
			mobile = _mobile;
		}
	}
}
