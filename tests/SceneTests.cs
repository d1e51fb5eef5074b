/*
 * Checks that LightmapTrees gives each tree copy its master's lightmap, and that FindScripts on
 * the ad manager and the store listener relinks to a newly tagged menu. The lightmap test builds
 * masters and copies by tag, runs one frame and compares the values. The relink test mimics a
 * scene change by disabling the old menu and adding a new tagged one.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// The tree lightmaps and the re-link after a scene change.
public class SceneTests : GameTest {
	// The copies' tags of every tree group; its master's tag has MasterLod for LOD or Lod.
	static readonly string[] CopyTags = {
		"AvacadoTree_A_LOD0", "AvacadoTree_A_LOD1", "AvacadoTree_B_LOD0", "AvacadoTree_B_LOD1", "AvacadoTree_C_LOD0", "AvacadoTree_C_LOD1",
		"BabyTree_ALod0", "BabyTree_ALod1", "BabyTree_ALod2", "BabyTree_BLod0", "BabyTree_BLod1", "BabyTree_BLod2",
		"Bamboo_ClusterLod0", "Bamboo_ClusterLod1", "Bamboo_ClusterLod2", "Canopy_ALod0", "Canopy_ALod1",
		"CoconutPalm_ALOD0", "CoconutPalm_ALOD1", "CoconutPalm_ALOD2", "CoconutPalm_BLOD0", "CoconutPalm_BLOD1", "CoconutPalm_BLOD2",
		"CoconutPalm_CLOD0", "CoconutPalm_CLOD1", "CoconutPalm_CLOD2", "CoconutPalmSkinnyLOD0", "CoconutPalmSkinnyLOD1", "CoconutPalmSkinnyLOD2",
		"QuercusTree_B_LOD0", "QuercusTree_B_LOD1", "QuercusTree_C_LOD0", "QuercusTree_C_LOD1", "QuercusTree_D_LOD0", "QuercusTree_D_LOD1",
	};

	/// <summary>
	/// The GameObject's name and tag are both set to the given tag, so the renderer can be found by
	/// its tag.
	/// </summary>
	static Renderer Tree(string tag) {
		GameObject tree = new GameObject(tag);
		tree.tag = tag;
		return tree.AddComponent<Renderer>();
	}

	[Fact]
	public void TreeLightmaps_EveryCopyTakesItsMastersLightmap() {
		List<(Renderer copy, Renderer master)> copies = new List<(Renderer, Renderer)>();
		for (int i = 0; i < CopyTags.Length; i++) {
			// The regex replaces the trailing LOD or Lod digit with MasterLod and that digit; for
			// example, "BabyTree_ALod1" becomes "BabyTree_AMasterLod1" and "AvacadoTree_A_LOD0"
			// becomes "AvacadoTree_A_MasterLod0".
			Renderer master = Tree(Regex.Replace(CopyTags[i], "(LOD|Lod)(\\d)$", "MasterLod$2"));
			// Each master gets a lightmap index and offset equal to i, so a copy paired with the
			// wrong master shows up as a mismatch.
			master.lightmapIndex = i;
			master.lightmapScaleOffset = new Vector4(i, i, i, i);
			// A group with no copies is skipped.
			if (CopyTags[i] != "Canopy_ALod0") {
				// Two copies per tag check that every copy is set, not only the first one found.
				copies.Add((Tree(CopyTags[i]), master));
				copies.Add((Tree(CopyTags[i]), master));
			}
		}
		// The component is added only after every tree exists, and one frame lets it do its work.
		new GameObject("Lightmaps").AddComponent<LightmapTrees>();
		Host.Frame();
		Assert.All(copies, pair => Assert.Equal((pair.master.lightmapIndex, pair.master.lightmapScaleOffset), (pair.copy.lightmapIndex, pair.copy.lightmapScaleOffset)));
	}

	[Fact]
	public void FindScripts_TakesTheTaggedMenuAndKeepsTheOldOneWhenNone() {
		Boot("FreeVersion", "AndroidVersion", "AssassinGame");
		ChartboostManager ads = Get<ChartboostManager>();
		OurStoreKitEventListener store = Get<OurStoreKitEventListener>();
		// A scene change: the old menu is gone and a new one is tagged.
		Get<MenuMainLoop>().gameObject.SetActive(false);
		GameObject next = new GameObject("MenuMainLoop");
		next.tag = "MenuMainLoop";
		MenuMainLoop menu = next.AddComponent<MenuMainLoop>();
		// Both objects must now point at the new menu, not the disabled one.
		ads.FindScripts();
		store.FindScripts();
		Assert.Same(menu, ads.MenuMainLoop);
		Assert.Same(menu, store.Script);
		// With no active tagged menu left, both objects are expected to keep the reference they
		// already had.
		next.SetActive(false);
		ads.FindScripts();
		store.FindScripts();
		Assert.Same(menu, ads.MenuMainLoop);
		Assert.Same(menu, store.Script);
	}
}
