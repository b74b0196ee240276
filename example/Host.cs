using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// Does the host's part: loads the scene, hands each typed command to the scripts as the engine and
/// NGUI would, runs one frame after it, and prints each object whose state changed, by its path.
/// </summary>
public class Host
{
	private readonly Dictionary<string, GameObject> objects = new Dictionary<string, GameObject>();

	private readonly Dictionary<string, string> states = new Dictionary<string, string>();

	private GameObject pressed;

	public Host()
	{
		Scene.Load();
		foreach (GameObject gameObject in EngineLoop.objects)
		{
			this.objects[Host.Path(gameObject)] = gameObject;
		}
		EngineLoop.Frame();
		this.Print();
	}

	/// <summary>
	/// click, press, release PATH; rub PATH OTHER [N]; call PATH METHOD; key KEY; answer TEXT.
	/// </summary>
	public void Run(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		string command = words.Length > 0 ? words[0] : "";
		string rest = string.Join(" ", words.Skip(1));
		KeyCode key = KeyCode.None;
		GameObject target;
		GameObject other;
		switch (command)
		{
			case "click":
				if (this.Find(words, 1, out target))
				{
					this.Touch(target, null);
				}
				break;
			case "press":
				if (this.Find(words, 1, out target) && this.Touch(target, true))
				{
					this.pressed = target;
				}
				break;
			case "release":
				if (this.Find(words, 1, out target) && target != this.pressed)
				{
					Console.WriteLine(words[1] + " is not pressed");
				}
				else if (target != null)
				{
					this.pressed = null;
					this.Touch(target, false);
				}
				break;
			case "rub":
				int steps;
				if (this.Find(words, 1, out target) && this.Find(words, 2, out other))
				{
					this.Rub(target, other, words.Length > 3 && int.TryParse(words[3], out steps) ? steps : 1);
				}
				break;
			case "call":
				if (this.Find(words, 1, out target) && words.Length > 2)
				{
					target.SendMessage(words[2]);
				}
				break;
			case "key":
				if (!Enum.TryParse(rest, out key))
				{
					Console.WriteLine("unknown key: " + rest);
				}
				break;
			case "answer":
				if (!EtceteraAndroidManager.chooseButton(rest))
				{
					Console.WriteLine("no dialog shows " + rest);
				}
				break;
			default:
				Console.WriteLine("unknown command: " + line);
				break;
		}
		EngineLoop.Frame(key);
		this.Print();
	}

	/// <summary>
	/// The state that the example prints for the object at this path.
	/// </summary>
	public string State(string path)
	{
		GameObject gameObject = this.objects[path];
		List<string> state = new List<string> { "active " + Host.OnOff(gameObject.activeSelf) };
		if (gameObject.collider != null)
		{
			state.Add("collider " + Host.OnOff(gameObject.collider.enabled));
		}
		UITexture texture = gameObject.GetComponent<UITexture>();
		if (texture != null)
		{
			state.Add("texture " + (texture.mainTexture == null ? "none" : texture.mainTexture.name));
			state.Add("alpha " + texture.alpha.ToString("0.00", CultureInfo.InvariantCulture));
		}
		foreach (UITweener tween in gameObject.GetComponents<UITweener>())
		{
			state.Add(tween.GetType().Name + " " + Host.OnOff(tween.enabled) + (tween.forward ? " forward" : " reverse"));
		}
		if (gameObject.particleEmitter != null)
		{
			state.Add("emitting " + Host.OnOff(gameObject.particleEmitter.emit));
		}
		if (gameObject.audio != null)
		{
			state.Add("sound " + Host.OnOff(gameObject.audio.isPlaying));
		}
		if (gameObject.renderer != null)
		{
			state.Add("render queue " + gameObject.renderer.material.renderQueue);
		}
		return string.Join(", ", state);
	}

	private bool Find(string[] words, int index, out GameObject gameObject)
	{
		gameObject = null;
		if (index < words.Length && this.objects.TryGetValue(words[index], out gameObject))
		{
			return true;
		}
		Console.WriteLine("unknown path: " + (index < words.Length ? words[index] : "(none given)"));
		return false;
	}

	/// <summary>
	/// NGUI hands a touch only to an object that is active with its parents and whose collider is
	/// enabled: OnClick without a value, OnPress with it.
	/// </summary>
	private bool Touch(GameObject target, object pressed)
	{
		if (!Host.Live(target))
		{
			Console.WriteLine(Host.Path(target) + " takes no touch now");
			return false;
		}
		target.SendMessage(pressed == null ? "OnClick" : "OnPress", pressed);
		return true;
	}

	/// <summary>
	/// Physics steps of contact, each only while both are live, then the exit if they touched.
	/// </summary>
	private void Rub(GameObject target, GameObject other, int steps)
	{
		int step = 0;
		for (; step < steps && Host.Live(target) && Host.Live(other); step++)
		{
			target.SendMessage("OnTriggerStay", other.collider);
			other.SendMessage("OnTriggerStay", target.collider);
		}
		Console.WriteLine(step + " of " + steps + " steps in contact");
		if (step > 0)
		{
			target.SendMessage("OnTriggerExit", other.collider);
			other.SendMessage("OnTriggerExit", target.collider);
		}
	}

	private void Print()
	{
		foreach (string path in this.objects.Keys)
		{
			string state = this.State(path);
			string old;
			if (!this.states.TryGetValue(path, out old) || old != state)
			{
				Console.WriteLine(path + ": " + state);
				this.states[path] = state;
			}
		}
	}

	private static bool Live(GameObject gameObject)
	{
		return gameObject.activeInHierarchy && gameObject.collider != null && gameObject.collider.enabled;
	}

	private static string OnOff(bool on)
	{
		return on ? "on" : "off";
	}

	private static string Path(GameObject gameObject)
	{
		Transform parent = gameObject.transform.parent;
		return parent == null ? gameObject.name : Host.Path(parent.gameObject) + "/" + gameObject.name;
	}
}
