/*
 * Tests drive the game only through Host.Run lines, then check Host.State strings and captured
 * console text. The constructor clears the paid products, redirects Console to a fresh writer and
 * builds a Host, which reloads the scene, so each test starts with new objects and its own output.
 * Use and Apply wrap the press-rub-release and open-then-click sequences that most tests repeat.
 * Purchase tests add an id to IABAndroid.paidProducts before calling the store, so billing reports
 * it bought.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test loads the scene through the example's host and types commands as a player would. The
/// scripts share static state, so the tests run one at a time.
/// </summary>
public class GameTests
{
	/// <summary>
	/// Adding a pack's lower-cased method name gives its product id, for example "Shoes" becomes
	/// the prefix plus "shoes", as GameIDs expects.
	/// </summary>
	private const string Pack = "com.iconic.kims.leg.spa.and.dressup.";

	/// <summary>
	/// Each pack's selector panel and the BuyItems method that buys it.
	/// </summary>
	private static readonly string[][] Packs =
	{
		new string[] { "blushon", "Blushes" },
		new string[] { "eyes", "Eyelenses" },
		new string[] { "eyelash", "Eyelashes" },
		new string[] { "lips", "Lips" },
		new string[] { "shoes", "Shoes" }
	};

	/// <summary>
	/// This holds everything printed since the Host was built, so Contains checks search the whole
	/// test's output.
	/// </summary>
	private readonly StringWriter output = new StringWriter();

	private readonly Host host;

	public GameTests()
	{
		// paidProducts is static, so a pack paid in an earlier test would otherwise answer here.
		IABAndroid.paidProducts.Clear();
		// Redirecting first sends the Host's initial state print to this writer.
		Console.SetOut(this.output);
		this.host = new Host();
	}

	[Fact]
	public void StageOneWalksInOrderToTheNextButton()
	{
		this.Use("spa1/shampo", "spa1/gem4");
		this.Use("spa1/shower", "spa1/jhag1");
		// maskTool is only pressed. The next press replaces the host's pressed object.
		this.Type("press spa1/maskTool");
		this.Use("spa1/stick", "spa1/gem2");
		this.Use("spa1/shower3", "spa1/dust");
		this.Use("spa1/towel", "spa1/water");
		Assert.StartsWith("active off", this.host.State("spa1/nextBtn"));
		this.Use("spa1/brush", "spa1/gem1");
		Assert.StartsWith("active on", this.host.State("spa1/nextBtn"));
	}

	[Fact]
	public void StageTwoWalksInOrderToTheNextButton()
	{
		this.Use("spa2/cream", "spa2/hairs", 201);
		this.Use("spa2/machine", "spa2/dust2", 250);
		this.Use("spa2/shampo", "spa2/jhag2", 210);
		Assert.StartsWith("active off", this.host.State("spa2/nextBtn"));
		// shower2 stays pressed, so the rub below still has it in hand.
		this.Type("press spa2/shower2", "rub spa2/shower2 spa2/jhag2 250");
		Assert.StartsWith("active on", this.host.State("spa2/nextBtn"));
		// Rinsing on after the button shows lets its sound play on instead of restarting it.
		AudioSource sound = EngineLoop.objects.Find(o => o.name == "particles2").audio;
		// Each command runs one frame, which adds 0.02 to a playing source. A restart via Play
		// would reset time to 0, so after the frame it would read 0.02, below the recorded value.
		float time = sound.time;
		this.Type("rub spa2/shower2 spa2/jhag2");
		Assert.True(sound.time > time);
		this.Type("release spa2/shower2");
		Assert.Contains("collider off", this.host.State("spa2/shower2"));
	}

	[Fact]
	public void AToolUsedOutOfTurnDoesNothing()
	{
		string[] paths = { "spa1/towel", "spa1/water", "spa1/dust", "spa2/machine", "spa2/dust2" };
		string[] before = Array.ConvertAll(paths, this.host.State);
		this.Use("spa1/towel", "spa1/water");
		this.Use("spa1/shower3", "spa1/dust");
		this.Use("spa2/machine", "spa2/dust2");
		// Assert.Equal compares the arrays element by element, so every state must be unchanged.
		Assert.Equal(before, Array.ConvertAll(paths, this.host.State));
	}

	[Fact]
	public void AButtonOpensItsPanelAlone()
	{
		// The second click must close the panel that the first one opened.
		this.Type("click buttons/eyes", "click buttons/lips");
		Assert.StartsWith("active on", this.host.State("window"));
		Assert.StartsWith("active on", this.host.State("window/lips"));
		Assert.StartsWith("active off", this.host.State("window/eyes"));
	}

	[Fact]
	public void EachFreeItemIsAppliedInBothViewsWithASparkleBurst()
	{
		foreach (string part in new string[] { "blushon", "eyes", "eyebrow", "eyelash", "eyeshade", "lips", "shoes" })
		{
			// Item 2 is below the pack range, so it is free.
			Assert.True(this.Apply(part, "2"));
			Assert.StartsWith("active off", this.host.State("window"));
			Assert.Contains("emitting on", this.host.State("sparkles/particles"));
		}
		// Opening a panel again turns the burst off.
		this.Type("click buttons/lips");
		Assert.Contains("emitting off", this.host.State("sparkles/particles"));
	}

	[Fact]
	public void APackItemWhileUnpaidRequestsItsPack()
	{
		foreach (string[] pack in GameTests.Packs)
		{
			// ToLower turns "Eyelenses" into the id suffix "eyelenses".
			Assert.False(this.Apply(pack[0], "4"));
			Assert.Contains("billing: purchase of " + Pack + pack[1].ToLower() + " requested", this.output.ToString());
			Assert.StartsWith("active on", this.host.State("window"));
		}
	}

	[Fact]
	public void EyebrowAndEyeshadeSevenDoNothing()
	{
		foreach (string part in new string[] { "eyebrow", "eyeshade" })
		{
			// The result is ignored, because the textures are checked directly below.
			this.Apply(part, "7");
			Assert.StartsWith("active on", this.host.State("window"));
			Assert.Contains("texture none", this.host.State("makeUp/" + part));
			Assert.Contains("texture none", this.host.State("dressUp/" + part));
		}
		Assert.DoesNotContain("billing: purchase", this.output.ToString());
	}

	[Fact]
	public void TheSparklesKeepTheirRenderQueue()
	{
		Assert.Contains("render queue 3000", this.host.State("sparkles/particles"));
		// Only sparkles/particles has a Renderer, so Find returns it.
		Renderer renderer = EngineLoop.objects.Find(o => o.renderer != null).renderer;
		Material material = renderer.material;
		// KeyCode.None parses, so this simply runs one frame with no key down.
		this.Type("key None");
		// The material must be the same instance, not a replaced copy.
		Assert.Same(material, renderer.material);
	}

	[Fact]
	public void TheBackKeyRaisesTheDialogWhereQuitQuitsAndNoDoesNot()
	{
		// Input.GetKeyDown reports Escape for this single frame only.
		this.Type("key Escape");
		Assert.Contains("dialog: ", this.output.ToString());
		this.Type("answer No");
		Assert.False(Application.quitRequested);
		// Answering closed the first dialog, so a second Escape is needed to raise a new one.
		this.Type("key Escape", "answer Quit");
		Assert.True(Application.quitRequested);
	}

	[Fact]
	public void APackBoughtWhileUnpaidLeavesItsItemsLocked()
	{
		// paidProducts is empty, so billing prints "not paid" and raises no success event.
		this.Type("call store PurchaseShoes");
		Assert.Contains("billing: " + Pack + "shoes is not paid", this.output.ToString());
		Assert.False(this.Apply("shoes", "4"));
	}

	[Fact]
	public void EachPaidPackBoughtThroughTheStoreUnlocksOnlyItsSelector()
	{
		foreach (string[] pack in GameTests.Packs)
		{
			Assert.False(this.Apply(pack[0], "4"));
			IABAndroid.paidProducts.Add(Pack + pack[1].ToLower());
			// SendMessage reaches every script on store, including GameIDs, Store and BuyItems.
			this.Type("call store Purchase" + pack[1]);
			Assert.True(this.Apply(pack[0], "4"));
		}
	}

	[Fact]
	public void TheAllPacksIdUnlocksEverySelector()
	{
		IABAndroid.paidProducts.Add(Pack + "all");
		this.Type("call store PurchaseAll");
		foreach (string[] pack in GameTests.Packs)
		{
			Assert.True(this.Apply(pack[0], "4"));
		}
	}

	[Fact]
	public void RestorePurchasesUnlocksAPaidPack()
	{
		IABAndroid.paidProducts.Add(Pack + "blushes");
		// This succeeds only because the id was marked paid just above.
		this.Type("call store RestorePurchases");
		Assert.True(this.Apply("blushon", "4"));
	}

	private void Type(params string[] lines)
	{
		foreach (string line in lines)
		{
			// Each line runs one frame after its command.
			this.host.Run(line);
		}
	}

	/// <summary>
	/// Presses a tool, rubs it on a layer, by default until that step is surely done, and lets go.
	/// </summary>
	private void Use(string tool, string layer, int steps = 250)
	{
		// Three lines give three frames. A rub prints how many of its steps made contact.
		this.Type("press " + tool, "rub " + tool + " " + layer + " " + steps, "release " + tool);
	}

	/// <summary>
	/// Opens the part's panel and clicks the item. True when the part's face textures in the MakeUp
	/// view (shoes have none) and in the DressUp view (blush has none) show that item.
	/// </summary>
	private bool Apply(string part, string item)
	{
		// The panel must be opened first, because items under an inactive panel take no touch.
		this.Type("click buttons/" + part, "click window/" + part + "/" + item);
		// Face objects have no collider, so the texture entry comes right after active.
		// Resources.Load names the texture by its path, and the trailing comma makes that name
		// match in full.
		return (part == "shoes" || this.host.State("makeUp/" + part).StartsWith("active on, texture MakeUp/" + part + "/" + item + ","))
			&& (part == "blushon" || this.host.State("dressUp/" + part).StartsWith("active on, texture DressUp/" + part + "/" + item + ","));
	}
}
