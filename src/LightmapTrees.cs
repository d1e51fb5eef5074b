/*
 * Copies baked lightmap settings from one master renderer onto every renderer with a matching
 * instance tag, so tagged copies of a tree or plant model use the master's baked lighting.
 * ChangeLightMapsTrees runs once from Start and walks a fixed list of master/instance tag pairs,
 * one pair per model variant and LOD level. Each block looks up the master by tag, reads its
 * lightmapIndex and lightmapScaleOffset, then writes both onto each instance found by the second
 * tag. The three fields are scratch state that every block overwrites, and the blocks run in
 * order, so an exception in one stops all that follow.
 */
using UnityEngine;

public class LightmapTrees : MonoBehaviour
{
	/// <summary>
	/// Holds the master object of the most recent block; it is reassigned at the start of each
	/// block and is not read outside ChangeLightMapsTrees.
	/// </summary>
	private GameObject GameObj;
	/// <summary>
	/// Instance objects for the current block, replaced by each FindGameObjectsWithTag call; after
	/// the method returns it holds the QuercusTree_D_LOD1 instances.
	/// </summary>
	private GameObject[] GameObjs;
	/// <summary>
	/// Renderer whose lightmap values are the source for the current block's copies; each block
	/// sets it before its loop reads it.
	/// </summary>
	private Renderer OurMasterRenderer;
		
    // Start is called before the first frame update
    public void Start()
    {
	    // Runs the copy once, before the first frame, so objects that are inactive at that moment
	    // or created later keep their own lightmap values unless ChangeLightMapsTrees is called
	    // again.
	    ChangeLightMapsTrees();
    }

	/// <summary>
	/// Public, so it can be run again after new instances appear. Every block repeats the same
	/// three steps with a different tag pair; to add a model or LOD, copy a block and change both
	/// tags, which must exist in the Tag Manager and match its case exactly.
	/// </summary>
	public void ChangeLightMapsTrees() {
	    // FindGameObjectWithTag returns one active object with the tag, or null if there is none;
	    // with null the next line throws a NullReferenceException and no later block runs. A tag
	    // that is not defined in the project makes Unity throw a UnityException instead. If
	    // several objects share a master tag, which one is returned is not specified.
	    GameObj = GameObject.FindGameObjectWithTag("AvacadoTree_A_MasterLod0");
		// The master needs a Renderer component; if it has none, GetComponent returns null and the
		// loop below throws on the first instance.
		OurMasterRenderer = GameObj.GetComponent<Renderer>();	
		// Returns all active objects with the tag; an empty array just skips the loop, so a scene
		// without this model's instances still works as long as its master exists.
		GameObjs = GameObject.FindGameObjectsWithTag("AvacadoTree_A_LOD0");
		foreach (GameObject InstanceGameObj in GameObjs)
		{
			// Every tagged instance must carry a Renderer; otherwise this is null and the
			// assignment below throws, leaving the remaining instances and blocks untouched.
			Renderer TheirLodRenderer = InstanceGameObj.GetComponent<Renderer>();
			// Selects which baked lightmap texture the instance samples, the same one as the
			// master.
			TheirLodRenderer.lightmapIndex = OurMasterRenderer.lightmapIndex;
			// Scale (x, y) and offset (z, w) place the renderer's lightmap UVs inside that
			// texture. For example, a master with (0.25, 0.25, 0.5, 0) uses the quarter-size tile
			// starting at u 0.5, v 0; every instance then samples that same tile and shows the
			// master's baked lighting rather than its own.
			TheirLodRenderer.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
		}
		
		// Each LOD level has its own master and tag pair, so LOD1 objects receive the LOD1
		// master's values, not the LOD0 ones copied above.
		GameObj = GameObject.FindGameObjectWithTag("AvacadoTree_A_MasterLod1");
		OurMasterRenderer = GameObj.GetComponent<Renderer>();	
		GameObjs = GameObject.FindGameObjectsWithTag("AvacadoTree_A_LOD1");
		foreach (GameObject InstanceGameObj in GameObjs)
		{
			Renderer TheirLodRenderer = InstanceGameObj.GetComponent<Renderer>();
			TheirLodRenderer.lightmapIndex = OurMasterRenderer.lightmapIndex;
			TheirLodRenderer.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
		}
		
		// Avacado variant B follows the same two-level pattern, with underscore-separated tags and
		// instance tags ending in uppercase LOD.
		GameObj = GameObject.FindGameObjectWithTag("AvacadoTree_B_MasterLod0");
		OurMasterRenderer = GameObj.GetComponent<Renderer>();	
		GameObjs = GameObject.FindGameObjectsWithTag("AvacadoTree_B_LOD0");
		foreach (GameObject InstanceGameObj in GameObjs)
		{
			Renderer TheirLodRenderer = InstanceGameObj.GetComponent<Renderer>();
			TheirLodRenderer.lightmapIndex = OurMasterRenderer.lightmapIndex;
			TheirLodRenderer.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
		}

		GameObj = GameObject.FindGameObjectWithTag("AvacadoTree_B_MasterLod1");
		OurMasterRenderer = GameObj.GetComponent<Renderer>();
		GameObjs = GameObject.FindGameObjectsWithTag("AvacadoTree_B_LOD1");
		foreach (GameObject InstanceGameObj in GameObjs)
		{
			Renderer TheirLodRenderer = InstanceGameObj.GetComponent<Renderer>();
			TheirLodRenderer.lightmapIndex = OurMasterRenderer.lightmapIndex;
			TheirLodRenderer.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
		}

		// Variant C closes the Avacado set; a missing master in any of these six blocks would stop
		// the method before the BabyTree blocks run.
		GameObj = GameObject.FindGameObjectWithTag("AvacadoTree_C_MasterLod0");
		OurMasterRenderer = GameObj.GetComponent<Renderer>();	
		GameObjs = GameObject.FindGameObjectsWithTag("AvacadoTree_C_LOD0");
		foreach (GameObject InstanceGameObj in GameObjs)
		{
			Renderer TheirLodRenderer = InstanceGameObj.GetComponent<Renderer>();
			TheirLodRenderer.lightmapIndex = OurMasterRenderer.lightmapIndex;
			TheirLodRenderer.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
		}

		GameObj = GameObject.FindGameObjectWithTag("AvacadoTree_C_MasterLod1");
		OurMasterRenderer = GameObj.GetComponent<Renderer>();	
		GameObjs = GameObject.FindGameObjectsWithTag("AvacadoTree_C_LOD1");
		foreach (GameObject InstanceGameObj in GameObjs)
		{
			Renderer TheirLodRenderer = InstanceGameObj.GetComponent<Renderer>();
			TheirLodRenderer.lightmapIndex = OurMasterRenderer.lightmapIndex;
			TheirLodRenderer.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
		}
		
		// BabyTree tags drop the underscore before Master and use mixed-case Lod for instances
		// (BabyTree_ALod0), unlike the Avacado tags; each string has to match the tag defined in
		// the project exactly.
		GameObj = GameObject.FindGameObjectWithTag("BabyTree_AMasterLod0");
		OurMasterRenderer = GameObj.GetComponent<Renderer>();	
		GameObjs = GameObject.FindGameObjectsWithTag("BabyTree_ALod0");
		foreach (GameObject InstanceGameObj in GameObjs)
		{
			Renderer TheirLodRenderer = InstanceGameObj.GetComponent<Renderer>();
			TheirLodRenderer.lightmapIndex = OurMasterRenderer.lightmapIndex;
			TheirLodRenderer.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
		}

		GameObj = GameObject.FindGameObjectWithTag("BabyTree_AMasterLod1");
		OurMasterRenderer = GameObj.GetComponent<Renderer>();	
		GameObjs = GameObject.FindGameObjectsWithTag("BabyTree_ALod1");
		foreach (GameObject InstanceGameObj in GameObjs)
		{
			Renderer TheirLodRenderer = InstanceGameObj.GetComponent<Renderer>();
			TheirLodRenderer.lightmapIndex = OurMasterRenderer.lightmapIndex;
			TheirLodRenderer.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
		}

		// BabyTree is the first model here with a third level, LOD2, which gets its own master
		// like the others.
		GameObj = GameObject.FindGameObjectWithTag("BabyTree_AMasterLod2");
		OurMasterRenderer = GameObj.GetComponent<Renderer>();	
		GameObjs = GameObject.FindGameObjectsWithTag("BabyTree_ALod2");
		foreach (GameObject InstanceGameObj in GameObjs)
		{
			Renderer TheirLodRenderer = InstanceGameObj.GetComponent<Renderer>();
			TheirLodRenderer.lightmapIndex = OurMasterRenderer.lightmapIndex;
			TheirLodRenderer.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
		}

		GameObj = GameObject.FindGameObjectWithTag("BabyTree_BMasterLod0");
		OurMasterRenderer = GameObj.GetComponent<Renderer>();	
		GameObjs = GameObject.FindGameObjectsWithTag("BabyTree_BLod0");
		foreach (GameObject InstanceGameObj in GameObjs)
		{
			Renderer TheirLodRenderer = InstanceGameObj.GetComponent<Renderer>();
			TheirLodRenderer.lightmapIndex = OurMasterRenderer.lightmapIndex;
			TheirLodRenderer.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
		}

		GameObj = GameObject.FindGameObjectWithTag("BabyTree_BMasterLod1");
		OurMasterRenderer = GameObj.GetComponent<Renderer>();	
		GameObjs = GameObject.FindGameObjectsWithTag("BabyTree_BLod1");
		foreach (GameObject InstanceGameObj in GameObjs)
		{
			Renderer TheirLodRenderer = InstanceGameObj.GetComponent<Renderer>();
			TheirLodRenderer.lightmapIndex = OurMasterRenderer.lightmapIndex;
			TheirLodRenderer.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
		}
		
		GameObj = GameObject.FindGameObjectWithTag("BabyTree_BMasterLod2");
		OurMasterRenderer = GameObj.GetComponent<Renderer>();	
		GameObjs = GameObject.FindGameObjectsWithTag("BabyTree_BLod2");
		foreach (GameObject InstanceGameObj in GameObjs)
		{
			Renderer TheirLodRenderer = InstanceGameObj.GetComponent<Renderer>();
			TheirLodRenderer.lightmapIndex = OurMasterRenderer.lightmapIndex;
			TheirLodRenderer.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
		}

		// Bamboo_Cluster has a single variant with three LOD levels, 0 to 2.
		GameObj = GameObject.FindGameObjectWithTag("Bamboo_ClusterMasterLod0");
		OurMasterRenderer = GameObj.GetComponent<Renderer>();	
		GameObjs = GameObject.FindGameObjectsWithTag("Bamboo_ClusterLod0");
		foreach (GameObject InstanceGameObj in GameObjs)
		{
			Renderer TheirLodRenderer = InstanceGameObj.GetComponent<Renderer>();
			TheirLodRenderer.lightmapIndex = OurMasterRenderer.lightmapIndex;
			TheirLodRenderer.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
		}

		GameObj = GameObject.FindGameObjectWithTag("Bamboo_ClusterMasterLod1");
		OurMasterRenderer = GameObj.GetComponent<Renderer>();	
		GameObjs = GameObject.FindGameObjectsWithTag("Bamboo_ClusterLod1");
		foreach (GameObject InstanceGameObj in GameObjs)
		{
			Renderer TheirLodRenderer = InstanceGameObj.GetComponent<Renderer>();
			TheirLodRenderer.lightmapIndex = OurMasterRenderer.lightmapIndex;
			TheirLodRenderer.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
		}

		GameObj = GameObject.FindGameObjectWithTag("Bamboo_ClusterMasterLod2");
		OurMasterRenderer = GameObj.GetComponent<Renderer>();	
		GameObjs = GameObject.FindGameObjectsWithTag("Bamboo_ClusterLod2");
		foreach (GameObject InstanceGameObj in GameObjs)
		{
			Renderer TheirLodRenderer = InstanceGameObj.GetComponent<Renderer>();
			TheirLodRenderer.lightmapIndex = OurMasterRenderer.lightmapIndex;
			TheirLodRenderer.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
		}		

		// Canopy_A has only LOD0 and LOD1 blocks; any LOD2 objects it has keep their own lightmap
		// values.
		GameObj = GameObject.FindGameObjectWithTag("Canopy_AMasterLod0");
		OurMasterRenderer = GameObj.GetComponent<Renderer>();	
		GameObjs = GameObject.FindGameObjectsWithTag("Canopy_ALod0");
		foreach (GameObject InstanceGameObj in GameObjs)
		{
			Renderer TheirLodRenderer = InstanceGameObj.GetComponent<Renderer>();
			TheirLodRenderer.lightmapIndex = OurMasterRenderer.lightmapIndex;
			TheirLodRenderer.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
		}

		GameObj = GameObject.FindGameObjectWithTag("Canopy_AMasterLod1");
		OurMasterRenderer = GameObj.GetComponent<Renderer>();	
		GameObjs = GameObject.FindGameObjectsWithTag("Canopy_ALod1");
		foreach (GameObject InstanceGameObj in GameObjs)
		{
			Renderer TheirLodRenderer = InstanceGameObj.GetComponent<Renderer>();
			TheirLodRenderer.lightmapIndex = OurMasterRenderer.lightmapIndex;
			TheirLodRenderer.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
		}		
		
		// CoconutPalm master tags use MasterLod while instance tags use uppercase LOD
		// (CoconutPalm_ALOD0), so the two tags in a pair differ in case as well as in the Master
		// part.
		GameObj = GameObject.FindGameObjectWithTag("CoconutPalm_AMasterLod0");
		OurMasterRenderer = GameObj.GetComponent<Renderer>();	
		GameObjs = GameObject.FindGameObjectsWithTag("CoconutPalm_ALOD0");
		foreach (GameObject InstanceGameObj in GameObjs)
		{
			Renderer TheirLodRenderer = InstanceGameObj.GetComponent<Renderer>();
			TheirLodRenderer.lightmapIndex = OurMasterRenderer.lightmapIndex;
			TheirLodRenderer.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
		}
	
		GameObj = GameObject.FindGameObjectWithTag("CoconutPalm_AMasterLod1");
		OurMasterRenderer = GameObj.GetComponent<Renderer>();	
		GameObjs = GameObject.FindGameObjectsWithTag("CoconutPalm_ALOD1");
		foreach (GameObject InstanceGameObj in GameObjs)
		{
			Renderer TheirLodRenderer = InstanceGameObj.GetComponent<Renderer>();
			TheirLodRenderer.lightmapIndex = OurMasterRenderer.lightmapIndex;
			TheirLodRenderer.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
		}
		
		GameObj = GameObject.FindGameObjectWithTag("CoconutPalm_AMasterLod2");
		OurMasterRenderer = GameObj.GetComponent<Renderer>();	
		GameObjs = GameObject.FindGameObjectsWithTag("CoconutPalm_ALOD2");
		foreach (GameObject InstanceGameObj in GameObjs)
		{
			Renderer TheirLodRenderer = InstanceGameObj.GetComponent<Renderer>();
			TheirLodRenderer.lightmapIndex = OurMasterRenderer.lightmapIndex;
			TheirLodRenderer.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
		}

		// Variants B and C repeat the three-level A pattern, so nine CoconutPalm blocks run in
		// total.
		GameObj = GameObject.FindGameObjectWithTag("CoconutPalm_BMasterLod0");
		OurMasterRenderer = GameObj.GetComponent<Renderer>();	
		GameObjs = GameObject.FindGameObjectsWithTag("CoconutPalm_BLOD0");
		foreach (GameObject InstanceGameObj in GameObjs)
		{
			Renderer TheirLodRenderer = InstanceGameObj.GetComponent<Renderer>();
			TheirLodRenderer.lightmapIndex = OurMasterRenderer.lightmapIndex;
			TheirLodRenderer.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
		}
		
		GameObj = GameObject.FindGameObjectWithTag("CoconutPalm_BMasterLod1");
		OurMasterRenderer = GameObj.GetComponent<Renderer>();	
		GameObjs = GameObject.FindGameObjectsWithTag("CoconutPalm_BLOD1");
		foreach (GameObject InstanceGameObj in GameObjs)
		{
			Renderer TheirLodRenderer = InstanceGameObj.GetComponent<Renderer>();
			TheirLodRenderer.lightmapIndex = OurMasterRenderer.lightmapIndex;
			TheirLodRenderer.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
		}
		GameObj = GameObject.FindGameObjectWithTag("CoconutPalm_BMasterLod2");
		OurMasterRenderer = GameObj.GetComponent<Renderer>();	
		GameObjs = GameObject.FindGameObjectsWithTag("CoconutPalm_BLOD2");
		foreach (GameObject InstanceGameObj in GameObjs)
		{
			Renderer TheirLodRenderer = InstanceGameObj.GetComponent<Renderer>();
			TheirLodRenderer.lightmapIndex = OurMasterRenderer.lightmapIndex;
			TheirLodRenderer.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
		}

		GameObj = GameObject.FindGameObjectWithTag("CoconutPalm_CMasterLod0");
		OurMasterRenderer = GameObj.GetComponent<Renderer>();	
		GameObjs = GameObject.FindGameObjectsWithTag("CoconutPalm_CLOD0");
		foreach (GameObject InstanceGameObj in GameObjs)
		{
			Renderer TheirLodRenderer = InstanceGameObj.GetComponent<Renderer>();
			TheirLodRenderer.lightmapIndex = OurMasterRenderer.lightmapIndex;
			TheirLodRenderer.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
		}
		
		GameObj = GameObject.FindGameObjectWithTag("CoconutPalm_CMasterLod1");
		OurMasterRenderer = GameObj.GetComponent<Renderer>();	
		GameObjs = GameObject.FindGameObjectsWithTag("CoconutPalm_CLOD1");
		foreach (GameObject InstanceGameObj in GameObjs)
		{
			Renderer TheirLodRenderer = InstanceGameObj.GetComponent<Renderer>();
			TheirLodRenderer.lightmapIndex = OurMasterRenderer.lightmapIndex;
			TheirLodRenderer.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
		}
		GameObj = GameObject.FindGameObjectWithTag("CoconutPalm_CMasterLod2");
		OurMasterRenderer = GameObj.GetComponent<Renderer>();	
		GameObjs = GameObject.FindGameObjectsWithTag("CoconutPalm_CLOD2");
		foreach (GameObject InstanceGameObj in GameObjs)
		{
			Renderer TheirLodRenderer = InstanceGameObj.GetComponent<Renderer>();
			TheirLodRenderer.lightmapIndex = OurMasterRenderer.lightmapIndex;
			TheirLodRenderer.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
		}
		
		// CoconutPalmSkinny has no letter variant and no underscore, with three levels tagged
		// CoconutPalmSkinnyLOD0 to CoconutPalmSkinnyLOD2.
		GameObj = GameObject.FindGameObjectWithTag("CoconutPalmSkinnyMasterLod0");
		OurMasterRenderer = GameObj.GetComponent<Renderer>();	
		GameObjs = GameObject.FindGameObjectsWithTag("CoconutPalmSkinnyLOD0");
		foreach (GameObject InstanceGameObj in GameObjs)
		{
			Renderer TheirLodRenderer = InstanceGameObj.GetComponent<Renderer>();
			TheirLodRenderer.lightmapIndex = OurMasterRenderer.lightmapIndex;
			TheirLodRenderer.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
		}
		
		GameObj = GameObject.FindGameObjectWithTag("CoconutPalmSkinnyMasterLod1");
		OurMasterRenderer = GameObj.GetComponent<Renderer>();	
		GameObjs = GameObject.FindGameObjectsWithTag("CoconutPalmSkinnyLOD1");
		foreach (GameObject InstanceGameObj in GameObjs)
		{
			Renderer TheirLodRenderer = InstanceGameObj.GetComponent<Renderer>();
			TheirLodRenderer.lightmapIndex = OurMasterRenderer.lightmapIndex;
			TheirLodRenderer.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
		}
		
		GameObj = GameObject.FindGameObjectWithTag("CoconutPalmSkinnyMasterLod2");
		OurMasterRenderer = GameObj.GetComponent<Renderer>();	
		GameObjs = GameObject.FindGameObjectsWithTag("CoconutPalmSkinnyLOD2");
		foreach (GameObject InstanceGameObj in GameObjs)
		{
			Renderer TheirLodRenderer = InstanceGameObj.GetComponent<Renderer>();
			TheirLodRenderer.lightmapIndex = OurMasterRenderer.lightmapIndex;
			TheirLodRenderer.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
		}
		
		// QuercusTree blocks start at variant B and cover only LOD0 and LOD1 for B, C and D, using
		// the underscore style of the Avacado tags.
		GameObj = GameObject.FindGameObjectWithTag("QuercusTree_B_MasterLod0");
		OurMasterRenderer = GameObj.GetComponent<Renderer>();	
		GameObjs = GameObject.FindGameObjectsWithTag("QuercusTree_B_LOD0");
		foreach (GameObject InstanceGameObj in GameObjs)
		{
			Renderer TheirLodRenderer = InstanceGameObj.GetComponent<Renderer>();
			TheirLodRenderer.lightmapIndex = OurMasterRenderer.lightmapIndex;
			TheirLodRenderer.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
		}		
		
		GameObj = GameObject.FindGameObjectWithTag("QuercusTree_B_MasterLod1");
		OurMasterRenderer = GameObj.GetComponent<Renderer>();	
		GameObjs = GameObject.FindGameObjectsWithTag("QuercusTree_B_LOD1");
		foreach (GameObject InstanceGameObj in GameObjs)
		{
			Renderer TheirLodRenderer = InstanceGameObj.GetComponent<Renderer>();
			TheirLodRenderer.lightmapIndex = OurMasterRenderer.lightmapIndex;
			TheirLodRenderer.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
		}	

		GameObj = GameObject.FindGameObjectWithTag("QuercusTree_C_MasterLod0");
		OurMasterRenderer = GameObj.GetComponent<Renderer>();	
		GameObjs = GameObject.FindGameObjectsWithTag("QuercusTree_C_LOD0");
		foreach (GameObject InstanceGameObj in GameObjs)
		{
			Renderer TheirLodRenderer = InstanceGameObj.GetComponent<Renderer>();
			TheirLodRenderer.lightmapIndex = OurMasterRenderer.lightmapIndex;
			TheirLodRenderer.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
		}		
		
		GameObj = GameObject.FindGameObjectWithTag("QuercusTree_C_MasterLod1");
		OurMasterRenderer = GameObj.GetComponent<Renderer>();	
		GameObjs = GameObject.FindGameObjectsWithTag("QuercusTree_C_LOD1");
		foreach (GameObject InstanceGameObj in GameObjs)
		{
			Renderer TheirLodRenderer = InstanceGameObj.GetComponent<Renderer>();
			TheirLodRenderer.lightmapIndex = OurMasterRenderer.lightmapIndex;
			TheirLodRenderer.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
		}	
		GameObj = GameObject.FindGameObjectWithTag("QuercusTree_D_MasterLod0");
		OurMasterRenderer = GameObj.GetComponent<Renderer>();	
		GameObjs = GameObject.FindGameObjectsWithTag("QuercusTree_D_LOD0");
		foreach (GameObject InstanceGameObj in GameObjs)
		{
			Renderer TheirLodRenderer = InstanceGameObj.GetComponent<Renderer>();
			TheirLodRenderer.lightmapIndex = OurMasterRenderer.lightmapIndex;
			TheirLodRenderer.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
		}		
		
		// Last of the 35 blocks; when it finishes, the three fields keep the QuercusTree_D LOD1
		// master and instances until the method is called again.
		GameObj = GameObject.FindGameObjectWithTag("QuercusTree_D_MasterLod1");
		OurMasterRenderer = GameObj.GetComponent<Renderer>();	
		GameObjs = GameObject.FindGameObjectsWithTag("QuercusTree_D_LOD1");
		foreach (GameObject InstanceGameObj in GameObjs)
		{
			Renderer TheirLodRenderer = InstanceGameObj.GetComponent<Renderer>();
			TheirLodRenderer.lightmapIndex = OurMasterRenderer.lightmapIndex;
			TheirLodRenderer.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
		}	
	}
}
