// The example plays the engine's part: it builds the scene from the scripts and takes the player's
// actions, one a line, from standard input.
using System;
using System.Linq;
using UnityEngine;

public static class Program {
	/// <summary>
	/// Gives each object the Renderer, Collider2D and Animation that the "show" action reads, so it
	/// can report on any object built here; the GameObject constructor also adds the object to the
	/// scene and gives it a Transform.
	/// </summary>
	static GameObject Make(string name, float y = 0){
		GameObject g = new GameObject(name);
		g.transform.position = new Vector3(0, y, 0);
		g.AddComponent<Renderer>();
		g.AddComponent<Collider2D>();
		g.AddComponent<Animation>();
		return g;
	}
	static T Part<T>(string name, float y = 0) where T : Component, new() => Make(name, y).AddComponent<T>();
	/// <summary>
	/// Only sheep 1 and 2 get a third head: MakeSheep(3, …) leaves head3 null.
	/// </summary>
	static Sheep MakeSheep(int n, Sheep.scoreType kind){
		Sheep s = Part<Sheep>("Sheep" + n);
		s.gameObject.tag = "Sheep";
		s._scoreX = kind;
		s.rend = new[]{ s.gameObject };
		s.head = Make("Sheep" + n + "Head");
		s.head2 = Make("Sheep" + n + "Head2");
		if(n < 3) s.head3 = Make("Sheep" + n + "Head3");
		// Drops the null head, so sheep 3 has two headdress entries and sheep 1 and 2 have three.
		s.headdress = new[]{ s.head, s.head2, s.head3 }.Where(h => h != null).ToArray();
		return s;
	}

	// Builds the scene anew, as a loaded level does, and runs its first frame. Static values stay.
	public static void Build(){
		// Without clearing, Find could return objects from the previous build. Score and the other
		// statics are not reset here.
		GameObject.scene.Clear();
		Part<Settings>("Settings")._mobile = true;
		SheepFactory sf = Part<SheepFactory>("SheepFactory");
		sf.sheep_1 = MakeSheep(1, Sheep.scoreType.x1);
		sf.sheep_2 = MakeSheep(2, Sheep.scoreType.x2);
		sf.sheep_3 = MakeSheep(3, Sheep.scoreType.half_life_mod);
		Luna moon = Part<Luna>("Moon", 3);
		moon._luna = moon.gameObject;
		moon.endPos = Make("MoonEnd", -2).transform;
		moon.sf = sf;
		Part<ScoreTrigger>("ScoreTrigger");
		Part<DeathTrigger>("DeathTrigger");
		Part<Layer_triga>("LayerTrigger");
		LoadLevel play = Part<LoadLevel>("Play");
		play.levelN = 1;
		play._animClose = new AnimationClip { name = "Close_menu" };
		LoadNLevel sleep = Part<LoadNLevel>("Sleep");
		sleep._animGo = Make("Night");
		sleep._anim = new AnimationClip { name = "Night_fall" };
		sleep._gui = Make("GUI");
		Part<CloseApp>("Close");
		Sheep_pot pot = Part<Sheep_pot>("Pot");
		pot.first = Make("PotSheep");
		pot._anim = Make("PotHead");
		// Frame skips inactive objects, so AnimHead gets no Start or Update until PotHead is
		// activated.
		pot._anim.SetActive(false);
		pot._anim.AddComponent<AnimHead>().sr = pot;
		MeshLayer fence = Part<MeshLayer>("Fence");
		fence.layerID = 2;
		fence.layerOrder = 5;
		// The first frame calls Start on every behaviour, and Sheep.Start arms
		// ScoreTrigger.ScoreOn.
		GameObject.Frame();
	}

	// Takes one typed action and answers with what it shows, then the game's state.
	public static string Act(string line){
		// For "mouse" and "wait", w[1] is a number, so Find returns null, which those cases never
		// use.
		string[] w = line.Split(' ');
		GameObject g = GameObject.Find(w[1]);
		string shown = "";
		switch(w[0]){
			// A disabled collider swallows presses, but releases are always sent.
			case "press": if(g.collider2D.enabled) g.SendMessage("OnMouseDown"); break;
			case "release": g.SendMessage("OnMouseUp"); break;
			case "mouse": Input.mousePosition = new Vector3(0, float.Parse(w[1]), 0); break;
			// With deltaTime 0.02, "wait 0.1" runs five frames; the 0.001 margin stops float drift
			// from adding a sixth.
			case "wait": for(float t = 0; t < float.Parse(w[1]) - 0.001f; t += Time.deltaTime) GameObject.Frame(); break;
			case "enter": g.SendMessage("OnTriggerEnter2D", GameObject.Find(w[2]).collider2D); break;
			case "event": g.SendMessage(w[2]); break;
			case "show": shown = g == null ? w[1] + " gone\n" : $"{w[1]} {(g.activeSelf ? "active" : "hidden")} y {g.transform.position.y:0.00} layer {g.renderer.sortingLayerID} order {g.renderer.sortingOrder} playing {g.animation.playing} clickable {g.collider2D.enabled}\n"; break;
		}
		// LoadLevelAsync only raises the flag, so the rebuild happens after the action, and
		// statics carry into the new scene.
		if(Application.loading){
			Application.loading = false;
			Build();
		}
		return shown + $"Score {SheepFactory.Score} SleepScore {SheepFactory.SleepScore} ScoreOn {ScoreTrigger.ScoreOn} asleep {!Luna._up} mobile {Settings.mobile} level {Application.loadedLevel}" + (Application.quit ? " quit" : "");
	}

	/// <summary>
	/// The loop stops after printing the line whose action set Application.quit, or at the end of
	/// input.
	/// </summary>
	static void Main(){
		Build();
		string line;
		while(!Application.quit && (line = Console.ReadLine()) != null) Console.WriteLine(Act(line));
	}
}
