using UnityEngine;

public class Sheep : MonoBehaviour {
	public enum scoreType { x1, x2, half_life_mod }
	public scoreType _scoreX;
	public GameObject[] rend;
	public GameObject[] headdress;
	public GameObject head, head2, head3;

	// A new sheep arms the score trigger again.
	void Start(){
		ScoreTrigger.ScoreOn = true;
	}
}
