using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// One engine runs at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts a scene with the console start's own scene code and drives it with its commands; the
/// game's choices start as a new game has them.
/// </summary>
public abstract class Play
{
	/// <summary>
	/// AdmobHandler.Init with ids that the ads stand-in loads, and with a rewarded-video id that it
	/// fails: the rewarded video is one object for the whole run, so a test that needs it unloaded
	/// loads it with NoVideo first.
	/// </summary>
	protected const string Ids = "AdmobHandler.Init ca-app-pub-1/1 ca-app-pub-1/2 ca-app-pub-1/3";
	protected const string NoVideo = "AdmobHandler.Init ca-app-pub-1/1 ca-app-pub-1/2 not-an-id";

	protected Play(){
		CarHelper.CarIndex = 4;
		CarHelper.count = CarHelper.cColor = CarHelper.wheelNo = CarHelper.VinylChosen = 0;
		CarHelper.musicStat = CarHelper.bgStat = true;
	}

	protected static string Start(string scene){
		return Commands.Start(scene);
	}

	protected static string Run(params string[] lines){
		return string.Concat(lines.Select(Commands.Run));
	}

	protected static GameObject Obj(string name){
		return Engine.Objects.First(o => o.name == name);
	}

	protected static T Get<T>() where T : Component{
		return Engine.Objects.Select(o => o.GetComponent<T>()).First(c => c != null);
	}

	protected static float Alpha(string name){
		return Obj(name).GetComponent<CanvasGroup>().alpha;
	}

	protected static string SpriteOf(string name){
		return Obj(name).GetComponent<Image>().sprite.name;
	}

	protected static Vector2 Size(string name){
		return ((RectTransform)Obj(name).transform).sizeDelta;
	}
}
