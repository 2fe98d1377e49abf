/*
 * Moves a sheep's body and headdress renderers to sorting layer ID 1 when the sheep enters this
 * trigger.
 */
using UnityEngine;

public class Layer_triga : MonoBehaviour {
	void OnTriggerEnter2D (Collider2D other){
				if (other.CompareTag ("Sheep")) {
					Sheep sheep = other.GetComponent<Sheep>();
					for (int i = 0; i < sheep.rend.Length; i++) {
							sheep.rend [i].renderer.sortingLayerID = 1;
					}
					for (int p = 0; p < sheep.headdress.Length; p++) {
							sheep.headdress [p].renderer.sortingLayerID = 1;
					}
				
				}
		 }
	}
