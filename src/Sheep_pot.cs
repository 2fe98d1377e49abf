/*
 * Swaps first for _anim after a random 3.8 to 8.2 second delay, rescheduling after each swap;
 * setting redirect swaps them back on the next Update.
 */
using UnityEngine;

public class Sheep_pot : MonoBehaviour {
	private bool _active;
	public GameObject first;
	public GameObject _anim;

	public bool redirect;


	void Start(){
		_active = true;
	}

	void Update () {
		if(_active){
			Invoke("HeadsUp",Random.Range(3.8f,8.2f));
			_active = false;
		}
		
		if(redirect){
			first.SetActive(true);
			_anim.SetActive(false);
			redirect = false;
		}
	
	}
	void HeadsUp(){
		first.SetActive(false);
		_anim.SetActive(true);
		_active = true;
	}

}
