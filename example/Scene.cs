/*
 * Scene.Load builds the whole scene in code, and each new GameObject adds itself to
 * EngineLoop.objects, so Load must run before the host indexes objects by path. Load first clears
 * the previous scene, then builds the two spa stages, the make-up screen, the store and the
 * sparkles. Small helpers set each object's parent, collider, activity and standard components.
 * The stage builders then give every tool its own script instance, with all of them wired to the
 * same shared layers, effects, help boxes and next button.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Builds in code the scene that Unity would load: the objects named as the scripts expect, their
/// public fields wired, each in the state that the flows start from. A tool that waits its turn
/// starts with its collider off or inactive, a layer that is filled starts at alpha 0, and one that
/// is rubbed away at 1.
/// </summary>
public static class Scene
{
	public static void Load()
	{
		// EngineLoop.objects is static and each test builds a new Host, so without this the list
		// would keep the old scene's objects beside the new ones.
		EngineLoop.Unload();
		// Roots have no parent, so the paths of their children begin with "spa1/" or "spa2/".
		Scene.SpaOne(new GameObject("spa1"));
		Scene.SpaTwo(new GameObject("spa2"));
		Scene.MakeUp();
		GameObject store = new GameObject("store");
		// AddComponent runs Awake at once, so GameIDs.Instance is set before Store and BuyItems
		// are added and their own Awake runs.
		store.AddComponent<GameIDs>();
		store.AddComponent<Store>();
		store.AddComponent<BuyItems>();
		GameObject sparkles = new GameObject("sparkles");
		// Its path is "sparkles/particles", unlike the stage effects of the same name under spa1
		// and spa2.
		GameObject particles = Scene.Particles("particles", sparkles, true);
		// This is the only Renderer in the scene, and its shared material starts at queue 2000,
		// while a test expects the printed state to read "render queue 3000".
		particles.AddComponent<Renderer>().sharedMaterial = new Material { renderQueue = 2000 };
		// The field is set only after AddComponent returns, so the component's Awake still sees
		// its default, and only Start or later sees 3000.
		particles.AddComponent<SetRenderQueue>().renderQueue = 3000;
		// As above, Awake runs before the particles field is assigned.
		sparkles.AddComponent<ShowSparkles>().particles = particles;
	}

	private static void SpaOne(GameObject root)
	{
		// Of the seven stage-one tools, only shampo starts with its turn.
		GameObject shampo = Scene.Tool("shampo", root, true);
		GameObject shower = Scene.Shower("shower", root);
		GameObject maskTool = Scene.Tool("maskTool", root, false);
		// The stick is not built by Tool, so it has no TweenScale. It starts inactive, which means
		// no touch reaches it.
		GameObject stick = Scene.Make("stick", root, true, false);
		stick.AddComponent<AudioSource>();
		GameObject shower3 = Scene.Shower("shower3", root);
		GameObject towel = Scene.Tool("towel", root, false);
		towel.AddComponent<UITexture>().mainTexture = Resources.Load("towel1") as Texture;
		GameObject brush = Scene.Tool("brush", root, false);
		// Field and object names differ: legFoam is the object "jhag1", dust1 is "dust" and
		// waterdrops is "water". Tests use the object names.
		UITexture legFoam = Scene.Layer("jhag1", root, 0f);
		UITexture gem4 = Scene.Layer("gem4", root, 1f);
		UITexture dust1 = Scene.Layer("dust", root, 0f);
		// With its collider off, Host.Live is false for this layer, so a rub on it makes zero
		// contact steps.
		dust1.collider.enabled = false;
		UITexture gem2 = Scene.Layer("gem2", root, 1f);
		UITexture waterdrops = Scene.Layer("water", root, 0f);
		UITexture gem1 = Scene.Layer("gem1", root, 1f);
		GameObject waterfall = Scene.Particles("waterfall", root, true);
		GameObject particles = Scene.Particles("particles", root, false);
		GameObject[] helpBoxes = Scene.HelpBoxes(root, 1, 4);
		GameObject nextBtn = Scene.Make("nextBtn", root, true, false);
		// Layers carry no script, so in a rub only the tool's own ToolsPanelOne receives the
		// trigger messages.
		foreach (GameObject tool in new GameObject[] { shampo, shower, maskTool, stick, shower3, towel, brush })
		{
			ToolsPanelOne script = tool.AddComponent<ToolsPanelOne>();
			script.legFoam = legFoam;
			script.dust1 = dust1;
			script.gem4 = gem4;
			script.gem2 = gem2;
			script.gem1 = gem1;
			script.waterdrops = waterdrops;
			script.shower = shower;
			script.waterfall = waterfall;
			script.shower3 = shower3;
			script.maskTool = maskTool;
			script.towel = towel;
			script.brush = brush;
			script.stick = stick;
			script.nextBtn = nextBtn;
			script.particles = particles;
			script.helpBox1 = helpBoxes[0];
			script.helpBox2 = helpBoxes[1];
			script.helpBox3 = helpBoxes[2];
			script.helpBox4 = helpBoxes[3];
		}
	}

	private static void SpaTwo(GameObject root)
	{
		GameObject cream = Scene.Tool("cream", root, true);
		cream.AddComponent<UITexture>().mainTexture = Resources.Load("cream2") as Texture;
		GameObject machine = Scene.Tool("machine", root, false);
		GameObject shampo = Scene.Tool("shampo", root, false);
		// The object is named "shower2", although the script field is shower.
		GameObject shower = Scene.Shower("shower2", root);
		UITexture hairs = Scene.Layer("hairs", root, 1f);
		UITexture dust2 = Scene.Layer("dust2", root, 0f);
		UITexture jhag2 = Scene.Layer("jhag2", root, 0f);
		UITexture gem3 = Scene.Layer("gem3", root, 1f);
		GameObject waterfall = Scene.Particles("waterfall", root, true);
		GameObject particles = Scene.Particles("particles", root, false);
		GameObject particles2 = Scene.Particles("particles2", root, true);
		// While it is inactive, SendMessage to it does nothing. EngineLoop.Frame still advances a
		// playing AudioSource on any object, though, and the stage-two test relies on this.
		particles2.SetActive(false);
		// first 5 and count 3 give helpBox5, helpBox6 and helpBox7.
		GameObject[] helpBoxes = Scene.HelpBoxes(root, 5, 3);
		GameObject nextBtn = Scene.Make("nextBtn", root, true, false);
		foreach (GameObject tool in new GameObject[] { cream, machine, shampo, shower })
		{
			ToolsPanelTwo script = tool.AddComponent<ToolsPanelTwo>();
			script.jhag2 = jhag2;
			script.dust2 = dust2;
			script.gem3 = gem3;
			script.hairs = hairs;
			script.shower = shower;
			script.waterfall = waterfall;
			script.cream = cream;
			script.machine = machine;
			script.shampo = shampo;
			script.particles = particles;
			script.particles2 = particles2;
			script.nextBtn = nextBtn;
			script.helpBox5 = helpBoxes[0];
			script.helpBox6 = helpBoxes[1];
			script.helpBox7 = helpBoxes[2];
		}
	}

	/// <summary>
	/// The make-up and dress-up screen: a button a part under "buttons" opens that part's panel in
	/// "window", whose item buttons 1, 2, ... set the part's face textures in the "makeUp" and
	/// "dressUp" views. Items above 3 belong to a pack, and eyebrow and eyeshade have a 7th.
	/// </summary>
	private static void MakeUp()
	{
		GameObject makeUp = new GameObject("makeUp");
		GameObject dressUp = new GameObject("dressUp");
		GameObject buttons = new GameObject("buttons");
		// The window has no parent, so its path is "window". It has no collider and starts hidden.
		GameObject window = Scene.Make("window", null, false, false);
		string[] parts = { "blushon", "eyes", "eyebrow", "eyelash", "eyeshade", "lips", "shoes" };
		Dictionary<string, UITexture> up = new Dictionary<string, UITexture>();
		Dictionary<string, UITexture> dress = new Dictionary<string, UITexture>();
		GameObject[] panels = new GameObject[parts.Length];
		for (int p = 0; p < parts.Length; p++)
		{
			// Blush, eyeshade and shoes start inactive. The tests' Apply still expects "active on"
			// once an item is chosen.
			bool shown = parts[p] != "blushon" && parts[p] != "eyeshade" && parts[p] != "shoes";
			// Shoes appear only in dressUp and blush only in makeUp. For these, GetValueOrDefault
			// below passes null.
			if (parts[p] != "shoes")
			{
				up[parts[p]] = Scene.Make(parts[p], makeUp, false, shown).AddComponent<UITexture>();
			}
			if (parts[p] != "blushon")
			{
				dress[parts[p]] = Scene.Make(parts[p], dressUp, false, shown).AddComponent<UITexture>();
			}
			// Panels have no collider and start inactive. Their paths look like "window/lips".
			panels[p] = Scene.Make(parts[p], window, false, false);
		}
		// A second loop is used because each button needs the complete panels array.
		for (int p = 0; p < parts.Length; p++)
		{
			MakeUpBtnController button = Scene.Make(parts[p], buttons, true, true).AddComponent<MakeUpBtnController>();
			button.activePanel = panels[p];
			button.deActivePanel = panels;
			button.panelWindow = window;
			// eyebrow gives items "1" to "7", and lips gives "1" to "6".
			int count = parts[p] == "eyebrow" || parts[p] == "eyeshade" ? 7 : 6;
			for (int i = 1; i <= count; i++)
			{
				// Items are active with a collider, but they sit under an inactive panel.
				// activeInHierarchy is therefore false, and a click reports "takes no touch now"
				// until the panel is shown.
				Scene.Item(parts[p], Scene.Make(i.ToString(), panels[p], true, true), up.GetValueOrDefault(parts[p]), dress.GetValueOrDefault(parts[p]), window);
			}
		}
	}

	private static void Item(string part, GameObject item, UITexture up, UITexture dress, GameObject window)
	{
		// The default case covers shoes. Any other part name would also get a SelectShoes.
		switch (part)
		{
			case "blushon":
				// Fields are assigned after AddComponent, so each selector's Awake sees them
				// unset.
				SelectBlushOn blushOn = item.AddComponent<SelectBlushOn>();
				blushOn.eyeBlushonTexture = up;
				blushOn.panelWindow = window;
				break;
			case "eyes":
				SelectEyeColor eyeColor = item.AddComponent<SelectEyeColor>();
				eyeColor.eyeColorTexture = up;
				eyeColor.eyeColorTexture2 = dress;
				eyeColor.panelWindow = window;
				break;
			case "eyebrow":
				SelectEyebrow eyebrow = item.AddComponent<SelectEyebrow>();
				eyebrow.eyeBrowTexture = up;
				eyebrow.eyeBrowTexture2 = dress;
				eyebrow.panelWindow = window;
				break;
			case "eyelash":
				SelectEyelash eyelash = item.AddComponent<SelectEyelash>();
				eyelash.eyeLashTexture = up;
				eyelash.eyeLashTexture2 = dress;
				eyelash.panelWindow = window;
				break;
			case "eyeshade":
				SelectEyeshade eyeshade = item.AddComponent<SelectEyeshade>();
				eyeshade.eyeShadeTexture = up;
				eyeshade.eyeShadeTexture2 = dress;
				eyeshade.panelWindow = window;
				break;
			case "lips":
				SelectLipstick lipstick = item.AddComponent<SelectLipstick>();
				lipstick.lipstickTexture = up;
				lipstick.lipstickTexture2 = dress;
				lipstick.panelWindow = window;
				break;
			default:
				SelectShoes shoes = item.AddComponent<SelectShoes>();
				shoes.shoeTexture = dress;
				shoes.panelWindow = window;
				break;
		}
	}

	private static GameObject Make(string name, GameObject parent, bool collider, bool active)
	{
		GameObject gameObject = new GameObject(name);
		// A null parent keeps the object at the root, so Host.Path uses just its name.
		gameObject.transform.parent = parent == null ? null : parent.transform;
		if (collider)
		{
			gameObject.AddComponent<Collider>();
		}
		// Only the object's own flag is set here. Children still count as inactive through
		// activeInHierarchy while any parent is off.
		gameObject.SetActive(active);
		return gameObject;
	}

	/// <summary>
	/// A tool whose turn has come takes touches and pulses; one that waits has its collider off.
	/// </summary>
	private static GameObject Tool(string name, GameObject parent, bool turn)
	{
		GameObject tool = Scene.Make(name, parent, true, true);
		// Host.Live reads collider.enabled, so a tool that is waiting takes no touch even though
		// it is active.
		tool.collider.enabled = turn;
		tool.AddComponent<TweenScale>().enabled = turn;
		tool.AddComponent<AudioSource>();
		return tool;
	}

	/// <summary>
	/// A shower is shown when its turn comes, faded in.
	/// </summary>
	private static GameObject Shower(string name, GameObject parent)
	{
		// Shown later, a shower can be touched only once it is active.
		GameObject shower = Scene.Make(name, parent, true, false);
		shower.AddComponent<TweenAlpha>().enabled = false;
		return shower;
	}

	private static UITexture Layer(string name, GameObject parent, float alpha)
	{
		// Layers are active with a collider, so a rub counts contact on them.
		UITexture layer = Scene.Make(name, parent, true, true).AddComponent<UITexture>();
		layer.alpha = alpha;
		return layer;
	}

	private static GameObject Particles(string name, GameObject parent, bool sound)
	{
		// Effects have no collider. The emitter's emit stays false until a script sets it.
		GameObject particles = Scene.Make(name, parent, false, true);
		particles.AddComponent<ParticleEmitter>();
		if (sound)
		{
			particles.AddComponent<AudioSource>();
		}
		return particles;
	}

	/// <summary>
	/// Help boxes first, first + 1, ..., closed.
	/// </summary>
	private static GameObject[] HelpBoxes(GameObject parent, int first, int count)
	{
		GameObject[] helpBoxes = new GameObject[count];
		for (int i = 0; i < count; i++)
		{
			// With first 1 and count 4, this gives helpBox1 to helpBox4.
			helpBoxes[i] = Scene.Make("helpBox" + (first + i), parent, false, true);
			helpBoxes[i].AddComponent<TweenScale>().enabled = false;
		}
		return helpBoxes;
	}
}
