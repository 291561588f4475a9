/*
 * Plain data holders for per-scene terrain detail settings and for ambient particle size and
 * emission ranges.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class SceneSettings
{
	public bool sceneInitialized;
	public float detailObjectDistance;
	public float detailObjectDensity;
	public float treeDistance;
	public float nearTerrainPixelError;
	public float terrainTreesBillboardStart;
	public int maxMeshTrees;
	public int heightmapMaximumLOD;
}

class AmbientParticleSettings
{
	public float minSize;
	public float maxSize;
	public float minEmission;
	public float maxEmission;
}
