/*
 * Score totals kept in statics, so they outlive scene rebuilds, plus the scene's three sheep.
 */
using UnityEngine;

public class SheepFactory : MonoBehaviour {
	public static int Score;
	public static int SleepScore;
	public Sheep sheep_1, sheep_2, sheep_3;
}
