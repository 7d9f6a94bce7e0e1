using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// The tests share the engine's static state, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from an empty engine, with the example's scenes.
/// </summary>
public class GameTest {
	public GameTest(){
		Engine.Reset();
		PropManager.instance=null;
		Engine.sceneBuilder=Scenes.Build;
	}

	/// <summary>The scene, after its first frame.</summary>
	protected static void load(string scene){
		Engine.LoadScene(scene);
		Engine.Frame(null);
	}

	/// <summary>Title first, for the managers kept across loads; then the scene.</summary>
	protected static void loadOnAndroid(string scene){
		Application.platform=RuntimePlatform.Android;
		load("Title");
		if(scene!="Title"){
			load(scene);
		}
	}

	protected static void frames(int count){
		for(int i=0;i<count;i++){
			Engine.Frame(null);
		}
	}

	/// <summary>Clicks the index-th button drawn with that texture in the last frame, then runs a frame.</summary>
	protected static void click(string texture,int index=0){
		Rect rect=buttons(texture).ElementAt(index).rect;
		Engine.Frame(new Vector2(rect.x+rect.width/2,rect.y+rect.height/2));
		Engine.Frame(null);
	}

	protected static IEnumerable<Drawn> buttons(string texture){
		return GUI.drawn.Where(drawn=>drawn.kind=="button"&&drawn.texture.name==texture);
	}

	/// <summary>The digits drawn from a ten-glyph number strip in the last frame.</summary>
	protected static int[] digits(string texture){
		return GUI.drawn.Where(drawn=>drawn.texture.name==texture).Select(drawn=>(int)Math.Round(drawn.texCoords.x*10)).ToArray();
	}

	protected static T find<T>() where T : Component {
		return Program.find<T>();
	}

	protected static List<string> calls(){
		return AndroidActivity.current.calls;
	}
}
