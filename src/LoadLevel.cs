/*
 * Clicking plays _animClose and disables the collider; Loadlevel loads levelN asynchronously.
 */
using UnityEngine;

public class LoadLevel : MonoBehaviour {
	public AnimationClip _animClose;
	public int levelN;
	void OnMouseDown(){
		animation.Play(_animClose.name);
		gameObject.collider2D.enabled = false;
	}

	void Loadlevel(){
		Application.LoadLevelAsync (levelN);
	}
}
