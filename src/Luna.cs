/*
 * Drives a draggable object that eases between its start position and endPos. While it is pressed,
 * it follows the mouse's world Y; on release, the static _up flag picks the resting target and
 * sorting layer. Releasing it in the lower state resets SleepScore and restores each sheep's first
 * head.
 */
using UnityEngine;

public class Luna : MonoBehaviour {
	public static bool start;
	private Transform _tr;
	public Transform endPos;
	private Vector3 startPos;
	public static bool _up;

	public GameObject _luna;
	public SheepFactory sf;

	void Start(){
		_tr = transform;
		startPos = transform.position;
		_up = true;
	}
	
	void Update () {
		// Lerp with factor deltaTime times k approaches the target exponentially, covering a fixed
		// fraction of the remaining distance each frame.
		if(!start ){
			if(_up){

				_tr.position = Vector3.Lerp(_tr.position, startPos, Time.deltaTime *2f);
			// Layer 0 is restored only once the object rises above y 2, so it stays on layer 3
			// while travelling up.
			if(_luna.renderer.sortingLayerID!=0 & _tr.position.y>2f){
				LayerTo0();
			}

			}else{

				_tr.position = Vector3.Lerp(_tr.position, endPos.position, Time.deltaTime *5f);
				if(_luna.renderer.sortingLayerID!=3)
				{
				LayerTo3();
				}
			}
				
		}else{
			Vector2 _pos= new Vector2(_tr.position.x, Camera.main.ScreenToWorldPoint(Input.mousePosition).y);
			_tr.position = Vector3.Lerp(_tr.position, _pos, Time.deltaTime*8f);
		
		}

	}
	void LayerTo0(){
		if(_up){
		_luna.renderer.sortingLayerID = 0;
		}
	}
	void LayerTo3(){
		if(!_up){
		_luna.renderer.sortingLayerID = 3;
		}
	}
	
	void OnMouseDown(){
		start = true;
		_luna.renderer.sortingLayerID = 3;
	}

	void OnMouseUp () {
		start = false;

		// Releasing below y 0.8 while up sends it down; releasing above y -1 while down sends it
		// back up.
		if(_tr.position.y < 0.8f & _up){
		_up = false;



		}
		else if(_tr.position.y > -1f & !_up){
			_up = !_up;

			SheepFactory.SleepScore = 0;

			if (sf.sheep_1.head != null){
				                    sf.sheep_1.head.SetActive(true);
			               }
			if (sf.sheep_1.head2 != null){
				                    sf.sheep_1.head2.SetActive(false);
			              }
			if (sf.sheep_1.head3 != null){
				                    sf.sheep_1.head3.SetActive(false);
			                }

			if (sf.sheep_2.head != null){
				                    sf.sheep_2.head.SetActive(true);
			}
			if (sf.sheep_2.head2 != null){
				                    sf.sheep_2.head2.SetActive(false);
			}
			if (sf.sheep_2.head3 != null){
				                    sf.sheep_2.head3.SetActive(false);
			}

			if (sf.sheep_3.head != null){
				                    sf.sheep_3.head.SetActive(true);
			}
			if (sf.sheep_3.head2 != null){
				                    sf.sheep_3.head2.SetActive(false);
			}
			if (sf.sheep_3.head3 != null){
				                    sf.sheep_3.head3.SetActive(false);
			}
				
		}
	}

}
