/*
 * Scores a sheep entering the trigger according to its scoreType, then clears the static ScoreOn
 * so only one sheep counts until something re-enables it.
 */
using UnityEngine;

public class ScoreTrigger : MonoBehaviour {

	public static bool ScoreOn;

	void OnTriggerEnter2D(Collider2D other){
		if(other.CompareTag("Sheep") & ScoreOn){
			if(other.GetComponent<Sheep>()._scoreX == Sheep.scoreType.x2){
				SheepFactory.Score *= 2;
				SheepFactory.SleepScore++;
				ScoreOn = false;
			}else if(other.GetComponent<Sheep>()._scoreX == Sheep.scoreType.x1){
				SheepFactory.Score += 1;
				SheepFactory.SleepScore++;
				ScoreOn = false;
			}else if(other.GetComponent<Sheep>()._scoreX == Sheep.scoreType.half_life_mod){
				// Halves, rounding up: 7 gives (7-1)/2+1 = 4.
				SheepFactory.Score =  (SheepFactory.Score-SheepFactory.Score%2)/2+SheepFactory.Score%2;
				SheepFactory.SleepScore =0;
				ScoreOn = false;
			}
		}
	}
}
