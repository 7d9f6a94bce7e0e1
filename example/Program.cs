/*
 * Runs the game's scripts from the command line. Leading options set the platform, the screen size
 * and a file of saved values. Scenes.Build is then installed and the Title scene loaded, and the
 * remaining arguments run as commands in order. Each command takes its own arguments by advancing
 * the shared index i. The command loop stops early once something calls Application.Quit, and the
 * saved values are then printed and, with --prefs, written back to the same file.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// Does the engine's part for the game's scripts and no more: loads the Title scene, then runs the
/// commands in order and prints the saved values at the end.
/// dotnet run --project example -- [--android] [--screen WxH] [--prefs FILE] command ...
/// </summary>
public static class Program {
	public static void Main(string[] args){
		// Reset comes first so that the screen starts at 480x800, the platform is not Android and
		// no saved values remain; --prefs loads after it, so the file's values are not cleared.
		Engine.Reset();
		string prefs=null;
		int i=0;
		// Options end at the first argument that does not start with --, and i then points at the
		// first command, where the second loop carries on.
		for(;i<args.Length&&args[i].StartsWith("--");i++){
			if(args[i]=="--android"){
				Application.platform=RuntimePlatform.Android;
			}else if(args[i]=="--screen"){
				// For example, 720x1280 splits on the lowercase x into a width of 720 and a height
				// of 1280.
				string[] size=args[++i].Split('x');
				Screen.width=int.Parse(size[0]);
				Screen.height=int.Parse(size[1]);
			}else if(args[i]=="--prefs"){
				// The path is kept so that the same file is rewritten at the end.
				prefs=args[++i];
				PlayerPrefs.Load(prefs);
			}else{
				fail("unknown option "+args[i]);
			}
		}
		// LoadScene calls the builder directly, so it must be set before the first scene loads.
		Engine.sceneBuilder=Scenes.Build;
		Engine.LoadScene("Title");
		for(;i<args.Length&&!Engine.quit;i++){
			string command=args[i];
			if(command=="load"){
				Engine.LoadScene(args[++i]);
			}else if(command=="frames"){
				// Each frame checks quit again, so a Quit stops the count early; a count of 0 runs
				// no frames.
				for(int n=int.Parse(args[++i]);n>0&&!Engine.quit;n--){
					Engine.Frame(null);
				}
			}else if(command=="click"){
				// A click is one frame with a GUI point, parsed with the invariant culture so that
				// 120.5 reads the same under any locale.
				Engine.Frame(new Vector2(float.Parse(args[++i],CultureInfo.InvariantCulture),float.Parse(args[++i],CultureInfo.InvariantCulture)));
			}else if(command=="trigger"){
				// Sends OnTriggerEnter to each component of the CoinRotation object, passing the
				// named object's Collider; both lookups search only live objects.
				Engine.find("CoinRotation").SendMessage("OnTriggerEnter",Engine.find(args[++i]).GetComponent<Collider>());
			}else if(command=="pay"){
				GamePay.getInstance().Pay(args[++i]);
			}else if(command=="distance"){
				// Sets the reached distance, then copies the banner prefab that Scenes.GamePlay
				// made; both need the GamePlay scene loaded.
				GameAttribute.gameAttribute.updateDistance=int.Parse(args[++i]);
				UnityEngine.Object.Instantiate(Scenes.distanceBanner);
			}else if(command=="show"){
				show();
			}else{
				fail("unknown command "+command);
			}
		}
		// Prints quit when Application.Quit ended the run, and end when the arguments ran out.
		Console.WriteLine(Engine.quit?"quit":"end");
		Console.WriteLine("saved: "+string.Join(", ",PlayerPrefs.lines()));
		if(prefs!=null){
			PlayerPrefs.Save(prefs);
		}
	}

	static void fail(string message){
		Console.Error.WriteLine(message);
		// Exits with code 2.
		Environment.Exit(2);
	}

	/// <summary>The first live component of that type in the scene, or null.</summary>
	public static T find<T>() where T : Component {
		// Searches only objects not destroyed, in the order they were made.
		return Engine.objects().Select(gameObject=>gameObject.GetComponent<T>()).FirstOrDefault(component=>component!=null);
	}

	/// <summary>Prints the last frame and the state around it.</summary>
	static void show(){
		Console.WriteLine("level: "+Application.loadedLevelName);
		if(find<ShopCharacter>()!=null){
			Console.WriteLine("shop layer: "+find<ShopCharacter>().layerState);
		}
		if(find<GameGuiControl>()!=null){
			Console.WriteLine("game layer: "+find<GameGuiControl>().layerState);
		}
		Console.WriteLine("drawn:");
		foreach(Drawn drawn in GUI.drawn){
			// A number strip holds ten glyphs; the part sampled tells the digit.
			string digit=drawn.texCoords.width==0.1f?" digit "+Math.Round(drawn.texCoords.x*10):"";
			Console.WriteLine("  "+drawn.kind+" "+drawn.texture.name+digit+" "+drawn.rect);
		}
		// Lists only objects whose activeSelf is set.
		Console.WriteLine("objects: "+string.Join(", ",Engine.objects().Where(gameObject=>gameObject.activeSelf).Select(gameObject=>gameObject.name)));
		foreach(Item item in Engine.objects().Select(gameObject=>gameObject.GetComponent<Item>()).Where(item=>item!=null)){
			Console.WriteLine("item "+item.gameObject.name+" at "+item.transform.position+" turned "+item.transform.eulerAngles);
		}
		// Every call made on the Android activity, such as payRequest, in order.
		Console.WriteLine("android: "+string.Join("; ",AndroidActivity.current.calls));
		if(SoundPlayManager.getInstance()!=null){
			Console.WriteLine("sounds: "+string.Join(", ",SoundPlayManager.getInstance().audioMgr.played.Select(clip=>clip.name)));
		}
		if(AudioManager.getInstance()!=null){
			Console.WriteLine("music: "+(AudioManager.getInstance().audio.isPlaying?"playing":"stopped"));
		}
		if(find<SettingMaterial>()!=null){
			foreach(Material material in find<SettingMaterial>().materials){
				Console.WriteLine("material "+material.name+": _Brightness "+material.GetFloat("_Brightness")+", _Distance "+material.GetFloat("_Distance")+", _Offset "+material.GetVector("_Offset"));
			}
		}
		// Gizmos are cleared at the start of each frame, so only the last frame's spheres show.
		foreach(Drawn drawn in Gizmos.drawn){
			Console.WriteLine("gizmo "+drawn.kind+" at "+drawn.center+" radius "+drawn.radius+" "+drawn.color);
		}
	}
}
