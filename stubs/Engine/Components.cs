// Stand-in for the game engine's (UnityEngine) built-in components and assets: physics bodies,
// animation, rendering, lights, cameras, sound and terrain, holding the state the scripts set and read.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool useGravity = true;

		public Vector3 position { get { return transform.position; } set { transform.position = value; } }

		/// A force on a body of mass 1 over one physics step of 0.02 s.
		public void AddForce(Vector3 force) { velocity += force * 0.02f; }
	}

	public class Collider : Component { }
	public class BoxCollider : Collider { }

	public class Collision
	{
		public Collider other;

		internal Collision(Collider other) { this.other = other; }
	}

	public class AnimationClip : Object { }

	public class Animation : Behaviour
	{
		Dictionary<string, AnimationClip> clips = new Dictionary<string, AnimationClip>();
		string playing;

		public void AddClip(AnimationClip clip, string newName) { clips[newName] = clip; }

		public bool Play(string animation)
		{
			if (!clips.ContainsKey(animation)) return false;
			playing = animation;
			return true;
		}

		public void Stop(string name) { if (playing == name) playing = null; }
		public bool IsPlaying(string name) { return playing == name; }
	}

	public class Material : Object
	{
		Dictionary<string, Color> colors = new Dictionary<string, Color>();
		public int renderQueue = 2000;

		public Color GetColor(string propertyName) { return colors.TryGetValue(propertyName, out Color c) ? c : Color.black; }
		public void SetColor(string propertyName, Color color) { colors[propertyName] = color; }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		/// <summary>
		/// Here material is a plain field, so reading it gives this one object, shared with
		/// whatever else holds it. Unity's Renderer.material instead hands out an instance copied
		/// from the shared material.
		/// </summary>
		public Material material = new Material();
	}

	public class MeshRenderer : Renderer { }

	public class Mesh : Object
	{
		public Vector2[] uv = new Vector2[0];
		public Color[] colors = new Color[0];
	}

	public class MeshFilter : Component
	{
		public Mesh sharedMesh;
	}

	public class ParticleSystem : Component
	{
		public float emissionRate;
	}

	public enum CameraClearFlags { Skybox = 1, SolidColor = 2 }

	public class Camera : Behaviour
	{
		public CameraClearFlags clearFlags = CameraClearFlags.Skybox;
		public float depth, nearClipPlane = 0.3f;
		public int cullingMask = -1;
		public Color backgroundColor;
	}

	public class Light : Behaviour
	{
		public Color color = Color.white;
		public float intensity = 1;
	}

	public class Texture : Object { }
	public class Texture2D : Texture { }
	public class Sprite : Object { }

	public class GUITexture : Behaviour
	{
		public Color color = Color.white;
	}

	public class AudioClip : Object { }

	/// Nothing is heard: what would play is printed.
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		/// <summary>
		/// Once Play sets it, it stays true until Pause. In Unity it is read-only and turns false
		/// when a non-looping clip ends.
		/// </summary>
		public bool isPlaying;

		public void Play()
		{
			isPlaying = true;
			Debug.Log("Audio: play " + (clip ? clip.name : "nothing"));
		}

		public void Pause()
		{
			isPlaying = false;
			Debug.Log("Audio: pause " + (clip ? clip.name : "nothing"));
		}

		public void PlayOneShot(AudioClip clip, float volume) { Debug.Log("Audio: one shot " + clip.name); }

		public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume) { Debug.Log("Audio: " + clip.name + " at " + position); }
	}

	public class DetailPrototype
	{
		public Color healthyColor, dryColor;
	}

	public class SplatPrototype
	{
		public Texture2D texture;
	}

	public class TreePrototype
	{
		public GameObject prefab;
	}

	public class TerrainData : Object
	{
		public DetailPrototype[] detailPrototypes = new DetailPrototype[0];
		public SplatPrototype[] splatPrototypes = new SplatPrototype[0];
		public TreePrototype[] treePrototypes = new TreePrototype[0];
	}

	public class Terrain : Behaviour
	{
		public TerrainData terrainData;

		public static Terrain activeTerrain { get { return (Terrain)FindObjectOfType(typeof(Terrain)); } }
	}
}
