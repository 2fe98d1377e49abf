/*
 * Flags the linked Sheep_pot to swap back to its first object.
 */
using UnityEngine;

public class AnimHead : MonoBehaviour {
	public Sheep_pot sr;
	private void rooot(){
		sr.redirect = true;
	}
}
