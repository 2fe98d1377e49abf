/*
 * Pressing plays Fall_asleep here; releasing hides _gui and plays _anim on _animGo.
 */
using UnityEngine;

public class LoadNLevel : MonoBehaviour {
	public GameObject _animGo;
	public AnimationClip _anim;
	public GameObject _gui;
	void OnMouseDown(){
		animation.Play ("Fall_asleep");
		
	}
	void OnMouseUp(){
		_gui.SetActive (false);
		_animGo.animation.Play (_anim.name);
	}
	
	
}
