// The player's side of the console start: each command stands for a tap, a drag, a key or a wait,
// and what the engine and the scripts logged is given back after it, with repeated lines collapsed
// as the engine's console does.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Turns the player's typed lines into engine actions and returns what was logged meanwhile. Start
/// and Run both go through Logged, which points Console.Out, where Debug.Log writes, at a buffer
/// for the duration, logs any exception instead of letting it escape, and merges equal lines. Do
/// handles the fixed verbs. Any other line is a Type.Method call, optionally preceded by a repeat
/// count, which Call resolves by reflection against the scene's objects. Start must run before any
/// command that loads a scene, since it installs the scene builder.
/// </summary>
public static class Commands
{
	/// <summary>
	/// Starts the game afresh at the named scene and runs its first frame, as the engine does before
	/// it shows the scene.
	/// </summary>
	public static string Start(string scene){
		Engine.BuildScene = Scenes.Build;
		return Logged(() => {
			Engine.Start(scene);
			// One frame of 0.02 s lets Start and the first Update run before the first command is
			// read.
			Engine.Frame(0.02f);
		});
	}

	public static string Run(string line){
		return Logged(() => Do(line.Split(new[]{' '},StringSplitOptions.RemoveEmptyEntries)));
	}

	static string Logged(Action action){
		TextWriter console = Console.Out;
		StringWriter log = new StringWriter();
		Console.SetOut(log);
		try{
			action();
		}catch(Exception e){
			// Call's method.Invoke wraps what the script threw, so the inner exception is logged
			// to show the script's own error.
			Debug.LogException(e is TargetInvocationException ? e.InnerException : e);
		}finally{
			Console.SetOut(console);
		}
		// GroupBy merges all equal lines, even ones that are not adjacent, in order of first
		// appearance: "a","b","a" gives "a (x2)" then "b"; a trailing \r is trimmed so Windows
		// line ends still group.
		return string.Concat(log.ToString().Split(new[]{'\n'},StringSplitOptions.RemoveEmptyEntries).GroupBy(l => l.TrimEnd('\r'))
			.Select(g => g.Key + (g.Count() > 1 ? " (x" + g.Count() + ")" : "") + "\n"));
	}

	static void Do(string[] w){
		if(w.Length == 0) return;
		int times;
		switch(w[0]){
		case "click":
			Button button = Find(w[1]).GetComponent<Button>();
			if(button.interactable) button.onClick.Invoke();
			else Debug.Log(w[1] + " is not interactable");
			return;
		case "mouse":
			Input.mousePosition = new Vector3(Number(w[1]),Number(w[2]),0);
			return;
		case "key":
			Input.PressKey((KeyCode)Enum.Parse(typeof(KeyCode),w[1]));
			return;
		case "wait":
			// A wait runs seconds × 50 frames of 0.02 s, rounded: "wait 1.5" runs 75 frames, and
			// zero or less runs none.
			for(int i=(int)Math.Round(Number(w[1])*50);i>0;i--) Engine.Frame(0.02f);
			return;
		case "show":
			Debug.Log(Show(Find(w[1])));
			return;
		}
		// A leading integer is a repeat count, so "3 Level1.Next" calls Next three times; zero or
		// a negative count calls nothing.
		if(!int.TryParse(w[0],out times)) times = 1;
		else w = w.Skip(1).ToArray();
		for(int i=0;i<times;i++) Call(w);
	}

	/// <summary>
	/// Type.Method args: calls that method, private ones too, on the scene's component of that type.
	/// </summary>
	static void Call(string[] w){
		string[] name = w[0].Split('.');
		// The oldest object that has a component with that type name is used.
		Component target = Engine.Objects.Select(go => go.GetComponent(name[0])).FirstOrDefault(c => c != null);
		if(target == null) throw new ArgumentException("No " + name[0] + " in this scene");
		int count = w.Length-1;
		// A method matches when its name matches and it takes as many parameters as there are
		// words, or one more if that last parameter is a params array, which is then passed empty.
		MethodInfo method = target.GetType().GetMethods(BindingFlags.Instance|BindingFlags.Public|BindingFlags.NonPublic).FirstOrDefault(m => m.Name == name[1]
			&& (m.GetParameters().Length == count || m.GetParameters().Length == count+1 && m.GetParameters()[count].IsDefined(typeof(ParamArrayAttribute))));
		if(method == null) throw new MissingMethodException(name[0],name[1]);
		ParameterInfo[] ps = method.GetParameters();
		object[] args = new object[ps.Length];
		for(int i=0;i<ps.Length;i++)
			args[i] = i == count ? Array.CreateInstance(ps[i].ParameterType.GetElementType(),0)
				: ps[i].ParameterType == typeof(Transform) ? Find(w[i+1]).transform
				: Convert.ChangeType(w[i+1],ps[i].ParameterType,CultureInfo.InvariantCulture);
		method.Invoke(target,args);
	}

	static float Number(string s){
		return float.Parse(s,CultureInfo.InvariantCulture);
	}

	static GameObject Find(string name){
		GameObject go = Engine.Objects.FirstOrDefault(o => o.name == name);
		if(go == null) throw new ArgumentException("No object named " + name);
		return go;
	}

	static string Show(GameObject go){
		Transform t = go.transform;
		string s = go.name + ": " + (go.activeInHierarchy ? "active" : "inactive") + ", tag " + go.tag + ", position " + t.position
			+ ", rotation " + t.eulerAngles + ", scale " + t.localScale + ", size " + ((RectTransform)t).sizeDelta;
		CanvasGroup group = go.GetComponent<CanvasGroup>();
		if(group != null) s += "\n  CanvasGroup: alpha " + group.alpha.ToString(CultureInfo.InvariantCulture) + ", interactable " + group.interactable + ", blocksRaycasts " + group.blocksRaycasts;
		Image image = go.GetComponent<Image>();
		if(image != null) s += "\n  Image: sprite " + (image.sprite == null ? "none" : image.sprite.name) + ", colour " + image.color;
		Button button = go.GetComponent<Button>();
		if(button != null) s += "\n  Button: interactable " + button.interactable;
		AudioSource audio = go.GetComponent<AudioSource>();
		if(audio != null) s += "\n  AudioSource: playing " + audio.isPlaying + ", mute " + audio.mute;
		Animator animator = go.GetComponent<Animator>();
		if(animator != null) s += "\n  Animator: state " + animator.state;
		return s;
	}
}
