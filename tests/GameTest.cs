using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using ChartboostSDK;
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

// The engine stand-in and the game's store are one per process, so the tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the game afresh on the stand-ins, with what it shows captured in Output.
public abstract class GameTest {
	protected List<MonoBehaviour> Scene;
	protected StringWriter Output;

	protected GameTest() {
		PlayerPrefs.DeleteAll();
		Restart();
	}

	// Ends the game and starts a new process's state; PlayerPrefs stay, as on the device.
	protected void Restart() {
		Host.Quit();
		StoreField("controller").SetValue(null, null);
		StoreField("extensions").SetValue(null, null);
		UnityPurchasing.nextPurchasePaid = false;
		Chartboost.closeNextVideoEarly = false;
		Output = new StringWriter();
		System.Console.SetOut(Output);
	}

	protected void Build(params string[] args) {
		Scene = Program.BuildScene(args);
	}

	protected void Boot(params string[] args) {
		Build(args);
		Program.Boot();
	}

	protected T Get<T>() where T : MonoBehaviour {
		return Program.Find<T>(Scene);
	}

	// The store the game set up, or null.
	protected static IStoreController Store {
		get { return (IStoreController)StoreField("controller").GetValue(null); }
	}

	// Every product array holds its own ids, named after it, so that a wrong array shows.
	protected void OwnIds() {
		foreach (FieldInfo field in Program.ProductArrays) {
			field.SetValue(Get<OurStoreKitEventListener>(), Program.HunterIds.Select(id => field.Name + "." + id).ToArray());
		}
	}

	static FieldInfo StoreField(string name) {
		return typeof(OurStoreKitEventListener).GetField(name, BindingFlags.NonPublic | BindingFlags.Static);
	}
}
