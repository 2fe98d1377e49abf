/*
 * Pressing plays a close animation; releasing the mouse quits the application.
 */
using UnityEngine;

public class CloseApp : MonoBehaviour {
	void OnMouseDown(){
		animation.Play ("Close_button_01");
}
	void OnMouseUp(){
		Application.Quit();
	}
	
	
}
